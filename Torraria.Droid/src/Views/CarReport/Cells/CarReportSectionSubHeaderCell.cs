/*
 * Builds a sub-header row of a car report section from its view model. Both border-line
 * visibilities are decided once, then the label and the tap command are bound, and section
 * colouring is applied last to the title and to the whole cell.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionSubHeaderCell : MvxView<ICarReportSectionSubHeaderCell>
    {
        public CarReportSectionSubHeaderCell(Context context, IAttributeSet attrs, ICarReportSectionSubHeaderCell carReportSectionSubHeaderCell)
            : base(context, attrs, Resource.Layout.partial_carreportsection_subheader_cell, carReportSectionSubHeaderCell)
        {
            BindData();
        }

        private void BindData()
        {
            TextView title = FindViewById<TextView>(Resource.Id.partialCarReportSectionSubHeaderCellTitle);
            RelativeLayout bottomLine = FindViewById<RelativeLayout>(Resource.Id.partialCarreportsectionSubHeaderViewLineBottom);
            RelativeLayout topRelLay = FindViewById<RelativeLayout>(Resource.Id.partialCarreportsectionSubHeaderViewLineTop);
            RelativeLayout layoutBackground = FindViewById<RelativeLayout>(Resource.Id.partialCarReportSectionSubHeaderCellTitleLayout);
            // Both line visibilities are computed here, not bound, so later changes to these
            // properties leave them as they are.
            bottomLine.Visibility = ViewModel.HideTopBorderline ? ViewStates.Gone : ViewStates.Visible;
            // This compares position with count: Position 4 with SectionCellCount 4 gives Gone,
            // and Position 3 gives Visible.
            topRelLay.Visibility = ViewModel.Position == ViewModel.SectionCellCount ? ViewStates.Gone : ViewStates.Visible;

            var bindingSet = this.CreateBindingSet<CarReportSectionSubHeaderCell, ICarReportSectionSubHeaderCell>();
            bindingSet.Bind(title).To(vm => vm.Label);
            bindingSet.Bind(layoutBackground).For("Click").To(vm => vm.DescriptionDialogCommand);
            bindingSet.Apply();

            // These colours are set directly from CarReportSectionType, with the cell also using
            // IsInPremiumReport, and they are read only at construction.
            title.SetSectionElementColor(ViewModel.CarReportSectionType);
            this.SetSectionElementColor(ViewModel.CarReportSectionType, ViewModel.IsInPremiumReport);
        }
    }
}
