/*
 * Builds one car-report list cell that shows an odometer history entry and keeps it in sync with
 * its view model. The constructor passes the layout and view model to the base class, then calls
 * BindData. BindData looks up the child views, sets two visibilities once, and declares MvvmCross
 * bindings from view model properties to those views.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;
#nullable enable

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionOdometerHistoryCell : MvxView<ICarReportSectionOdomoterHistoryCell>
    {
        public CarReportSectionOdometerHistoryCell(Context context, IAttributeSet attrs, ICarReportSectionOdomoterHistoryCell carReportSectionOdomoterHistoryCell)
            : base(context, attrs, Resource.Layout.cell_carreport_generic_odometer_history, carReportSectionOdomoterHistoryCell)
        {
            // BindData reads ViewModel, so it depends on the view model being available once the
            // base constructor returns.
            BindData();
        }

        private void BindData()
        {
            var clickLayout = FindViewById<RelativeLayout>(Resource.Id.cell_clickLayout);
            var imageView = FindViewById<ImageView>(Resource.Id.cell_image);
            var titleView = FindViewById<TextView>(Resource.Id.cell_title);
            var titleCollapsedView = FindViewById<TextView>(Resource.Id.cell_title_collapsed);
            var textView = FindViewById<TextView>(Resource.Id.cell_text);
            var clickLock = FindViewById<RelativeLayout>(Resource.Id.cell_clickLock);
            var colorLayout = FindViewById<RelativeLayout>(Resource.Id.cell_colorLayout);
            var odomoterView = FindViewById<OdometerView>(Resource.Id.cell_odometer_view);
            var lockView = FindViewById<ImageButton>(Resource.Id.cell_lock);

            // Set once rather than bound, so a later Position change will not update it. Position
            // 1 hides the lock overlay; any other value shows it.
            clickLock.Visibility = (ViewModel.Position) == 1 ? ViewStates.Gone : ViewStates.Visible;

            // Forced visible here, whatever the layout's default is.
            odomoterView.Visibility = ViewStates.Visible;

            var bindingSet = this.CreateBindingSet<CarReportSectionOdometerHistoryCell, ICarReportSectionOdomoterHistoryCell>();
            bindingSet.Bind(imageView).For("Image").To(vm => vm.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            bindingSet.Bind(imageView).For("ImageColor").To(vm => vm.Faulted).WithConversion<FaultedIconColorValueConverter>();
            bindingSet.Bind(titleView).To(vm => vm.DefaultDisplayValue);
            bindingSet.Bind(titleCollapsedView).To(vm => vm.Title);
            // Second binding on the same view: an empty Title hides the collapsed title.
            bindingSet.Bind(titleCollapsedView).For("GoneIfStringEmptyBinding").To(vm => vm.Title);
            bindingSet.Bind(textView).To(vm => vm.Text);
            bindingSet.Bind(textView).For("GoneIfStringEmptyBinding").To(vm => vm.Text);
            // The converter turns the premium flag into the background.
            bindingSet.Bind(colorLayout).For("Background").To(vm => vm.IsInPremiumReport)
                                        .WithConversion<CarReportColorValueConverter>();
            bindingSet.Bind(clickLayout).For("Click").To(vm => vm.DescriptionDialogCommand);
            bindingSet.Bind(odomoterView).For(v => v.OdometerReading).To(x => x.OdometerReading);
            // IsPremiumContent controls the lock button's visibility, while IsInPremiumReport
            // picks its open or closed icon.
            bindingSet.Bind(lockView).For("ViewGoneBinding").To(vm => vm.IsPremiumContent);
            bindingSet.Bind(lockView).For("Image").To(vm => vm.IsInPremiumReport).WithConversion<LockOpenImageValueConverter>();
            bindingSet.Bind(lockView).For("Click").To(vm => vm.CellLockedDialogCommand);



            // None of the bindings declared above take effect until Apply runs.
            bindingSet.Apply();
        }
    }
}
