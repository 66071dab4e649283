/*
 * Shows a banner image in the car report that loads from the view model's image URL and runs the
 * open-link command when tapped.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;

namespace Torraria.Droid.Views.CarReport
{
    public class CarReportTorrariaBannerView : MvxView<ICarReportTorrariaBannerSection>
    {
        public CarReportTorrariaBannerView(Context context, IAttributeSet attrs, ICarReportTorrariaBannerSection viewModel) :
            base(context, attrs, Resource.Layout.view_car_report_torraria_banner, viewModel)
        {
            BindData();
        }

        private void BindData()
        {
            var banner = FindViewById<MvxCachedImageView>(Resource.Id.viewCarReportTorrariaBannerImageView);

            var set = this.CreateBindingSet<CarReportTorrariaBannerView, ICarReportTorrariaBannerSection>();
            // The cached image view loads its picture from ImagePath, so the banner shows whatever
            // ImageUrl the model holds.
            set.Bind(banner).For(v => v.ImagePath).To(vm => vm.ImageUrl);
            // BindClick names the view's click as the target for the open-link command.
            set.Bind(banner).For(v => v.BindClick()).To(vm => vm.OpenLinkCommand);
            set.Apply();
        }
    }
}
