/*
 * Shows a modal report section by handing the view model's Children list to a
 * CarReportModalViewCell. The constructor captures Children before BindData runs. BindData then
 * binds it to the list view's Children target.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionModalCell : MvxView<ICarReportSectionModalCell>
    {
        private IList<ICarReportSectionCell> _children;
        private IAttributeSet _attrs;

        public CarReportSectionModalCell(Context context, IAttributeSet attrs, ICarReportSectionModalCell carReportSectionCellModel)
            : base(context, attrs, Resource.Layout.cell_car_report_section_modal, carReportSectionCellModel)
        {
            _attrs = attrs;
            // The list is read here once, so BindData's null check uses its value at construction.
            _children = carReportSectionCellModel.Children;
            BindData();
        }

        private void BindData()
        {
            // When Children is null at construction no binding is created, so children assigned
            // later never reach the list view.
            if (_children == null)
                return;

            var list = FindViewById<CarReportModalViewCell>(Resource.Id.CarReportSectionModal);
            var set = this.CreateBindingSet<CarReportSectionModalCell, ICarReportSectionModalCell>();
            // "Children" is a named binding target on CarReportModalViewCell.
            set.Bind(list).For("Children").To(vm => vm.Children);
            set.Apply();
        }


    }
}
