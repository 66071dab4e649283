/*
 * Builds a car report row holding one link button. It binds the button's caption and action to an
 * ICarReportSectionLinkButtonCell model, then colours the button and the row from the model's
 * section type and premium flag.
 */
using Android.Content;
using Android.Runtime;
using MvvmCross.Binding.BindingContext;
using Android.Util;
using MvvmCross.Platforms.Android.Views;
using Android.Widget;
using MvvmCross.Base;
using Torraria.Droid.Extensions;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionLinkTextButtonCell : MvxView<ICarReportSectionLinkButtonCell>
    {
        public CarReportSectionLinkTextButtonCell(Context context, IAttributeSet attrs, ICarReportSectionLinkButtonCell carReportSectionCellModel) : base(context, attrs, Resource.Layout.car_report_section_link_button_cell, carReportSectionCellModel)
        {
            BindData();
        }

        private void BindData()
        {
            var sectionButton = FindViewById<Button>(Resource.Id.sectionButton);

            var set = this.CreateBindingSet<CarReportSectionLinkTextButtonCell, ICarReportSectionLinkButtonCell>();
            set.Bind(sectionButton).For(v => v.Text).To(vm => vm.ButtonText);
            // With no For, this binds the button's default target, its click, to OpenLinkCommand.
            set.Bind(sectionButton).To(vm => vm.OpenLinkCommand);
            set.Apply();

            // These colour calls read the model once rather than binding to it, so a later change
            // to CarReportSectionType or IsInPremiumReport will not recolour the cell.
            sectionButton.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
