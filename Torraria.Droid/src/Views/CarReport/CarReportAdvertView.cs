/*
 * Shows the report's advert section by binding the remove-ad label's text and tap, and the advert
 * cell's ad unit id, to the section view model.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Views.CarReport.ListCells;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.CarReport
{
    public class CarReportAdvertView : MvxView<ICarReportAdvertSection>
    {
        public CarReportAdvertView(Context context, IAttributeSet attrs, ICarReportAdvertSection viewModel)
            : base(context, attrs, Resource.Layout.view_car_report_advert, viewModel)
        {
            SetBinding();
        }
        
        private void SetBinding()
        {
            var removeAdLabel = FindViewById<TextView>(Resource.Id.viewCarReportAdvertViewRemoveAdLabel);
            var advertViewCell = FindViewById<CarReportAdvertViewCell>(Resource.Id.viewCarReportAds);

            // None of these bindings is active until Apply is called at the end of this method.
            var set = this.CreateBindingSet<CarReportAdvertView, ICarReportAdvertSection>();
            set.Bind(removeAdLabel).To(vm => vm.RemoveAdButtonLabel);
            set.Bind(removeAdLabel).For("Click").To(vm => vm.RemoveAdButtonCommand);
            // "AdUnitId" is given as a string target and is resolved at runtime, so a rename on
            // the cell side is not caught by the compiler.
            set.Bind(advertViewCell).For("AdUnitId").To(vm => vm.DFPAdUnitIdAndroid);
            set.Apply();
        }
    }
}
