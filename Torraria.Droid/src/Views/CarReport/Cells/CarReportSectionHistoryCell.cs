/*
 * Builds one row of a car report history section from its view model: the constructor inflates the
 * history cell layout for the given item and then wires its child views. The info area's
 * visibility is set once from the item's position. The icon, texts, background, lock button and
 * both tap handlers follow the view model through MvvmCross bindings that take effect together
 * when the set is applied.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Extensions;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionHistoryCell : MvxView<ICarReportSectionHistoryCell>
    {
        public CarReportSectionHistoryCell(Context context, IAttributeSet attrs, ICarReportSectionHistoryCell carReportSectionHistoryCell)
            : base(context, attrs, Resource.Layout.partial_carreportsection_history_cell, carReportSectionHistoryCell)
        {
            // BindData reads ViewModel, which is handed to the base constructor, so the call has
            // to stay after base initialisation; it is the only caller, so each cell binds once,
            // at construction.
            BindData();
        }

        private void BindData()
        {
            RelativeLayout relativeLayoutLine = FindViewById<RelativeLayout>(Resource.Id.partialCarreportsectionHistoryCellLine);
            ImageView icon = FindViewById<ImageView>(Resource.Id.partialCarreportsectionHistoryCellIcon);
            TextView sinceTextViewLeft = FindViewById<TextView>(Resource.Id.partialCarreportsectionHistoryCellSinceLeft);
            TextView title = FindViewById<TextView>(Resource.Id.partialCarreportsectionHistoryCellTitle);
            TextView sinceTextView = FindViewById<TextView>(Resource.Id.partialCarreportsectionHistoryCellSince);
            RelativeLayout historyInfoLayout = FindViewById<RelativeLayout>(Resource.Id.partialCarreportsectionHistoryCellHistoryInfoLayout);
            RelativeLayout layoutBackground = FindViewById<RelativeLayout>(Resource.Id.partialCarreportsectionHistoryCellLayoutBackground);
            ImageButton buttonLocked = FindViewById<ImageButton>(Resource.Id.partialCarReportSectionHistoryCellButtonLocked);

            // This is set once rather than bound: Position 1 gives Gone, while 2 or any other
            // value gives Visible, and a later change to Position does not update it.
            historyInfoLayout.Visibility = ViewModel.Position == 1 ? ViewStates.Gone : ViewStates.Visible;

            var bindingSet = this.CreateBindingSet<CarReportSectionHistoryCell, ICarReportSectionHistoryCell>();
            bindingSet.Bind(icon).For("Image").To(vm => vm.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            bindingSet.Bind(icon).For("ImageColor").To(vm => vm.Faulted).WithConversion<FaultedIconColorValueConverter>();
            bindingSet.Bind(sinceTextViewLeft).To(vm => vm.DefaultDisplayValue);
            bindingSet.Bind(title).To(vm => vm.Title);
            // Title is bound twice, once as the text and once through GoneIfStringEmptyBinding for
            // the view's visibility; Text below follows the same pair.
            bindingSet.Bind(title).For("GoneIfStringEmptyBinding").To(vm => vm.Title);
            bindingSet.Bind(sinceTextView).To(vm => vm.Text);
            bindingSet.Bind(sinceTextView).For("GoneIfStringEmptyBinding").To(vm => vm.Text);
            bindingSet.Bind(layoutBackground).For("Background").To(vm => vm.IsInPremiumReport).WithConversion<CarReportColorValueConverter>();
            bindingSet.Bind(relativeLayoutLine).For("Click").To(vm => vm.DescriptionDialogCommand);
            // IsPremiumContent drives the lock button through ViewGoneBinding, while
            // IsInPremiumReport picks its image through LockOpenImageValueConverter.
            bindingSet.Bind(buttonLocked).For("ViewGoneBinding").To(vm => vm.IsPremiumContent);
            bindingSet.Bind(buttonLocked).For("Image").To(vm => vm.IsInPremiumReport).WithConversion<LockOpenImageValueConverter>();
            bindingSet.Bind(buttonLocked).For("Click").To(vm => vm.CellLockedDialogCommand);
            // No binding in the set is active until Apply runs, so new bindings must be added
            // above this call.
            bindingSet.Apply();
        }
    }
}
