/*
 * Shows a purchase entry in a My Torraria section. The constructor passes the purchase layout and
 * view model to the base view, then BindData binds icon, product name, status, license plate and
 * tap target through one binding set. The plate number feeds two bindings on the same view, one
 * for its content and one by name. Tapping the purchase container runs ViewCarReportCommand.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionPurchaseCell : MvxView<IMyTorrariaSectionPurchaseCell>
    {
        public MyTorrariaSectionPurchaseCell(Context context, IAttributeSet attrs, 
            IMyTorrariaSectionPurchaseCell viewModel) : base(
                context, attrs, 
                Resource.Layout.sectionMyTorrariaPurchaseCell, viewModel)
        {
            BindData();
        }
        private void BindData()
        {
            var imageViewPicture = FindViewById<ImageView>(Resource.Id.imageViewPicture);
            var textViewModel = FindViewById<TextView>(Resource.Id.textViewModel);
            var viewLicensePlateNumber = FindViewById<LicensePlateSKCanvasView>(Resource.Id.viewLicensePlateNumber);
            // The view with id imageViewStatus is looked up as a TextView, and its Text receives
            // Status.
            var imageViewStatus = FindViewById<TextView>(Resource.Id.imageViewStatus);
            var relativeLayoutPurchase = FindViewById<RelativeLayout>(Resource.Id.relativeLayoutPurchase);

            var set = this.CreateBindingSet<MyTorrariaSectionPurchaseCell, IMyTorrariaSectionPurchaseCell>();

            // The icon goes through TorrariaIconValueConverter before it reaches the ImageView's
            // "Image" target.
            set.Bind(imageViewPicture).For("Image")
                .To(vm => vm.Icon)
                .WithConversion<TorrariaIconValueConverter>();

            set.Bind(textViewModel).For(v => v.Text)
                .To(vm => vm.ProductName);

            set.Bind(imageViewStatus).For(v => v.Text)
                .To(vm => vm.Status);

            set.Bind(viewLicensePlateNumber).For(v => v.LicensePlateNumber)
                .To(vm => vm.LicensePlateNumber);

            // A second binding on the same plate view reads the same source value, this time for
            // the named ViewGoneBinding target, so the plate's content and that state change
            // together.
            set.Bind(viewLicensePlateNumber).For("ViewGoneBinding")
                .To(vm => vm.LicensePlateNumber);

            set.Bind(relativeLayoutPurchase).For(v => v.BindClick())
                .To(vm => vm.ViewCarReportCommand);

            // Apply activates all six bindings at once; a binding added after this call would not
            // run.
            set.Apply();

        }
    }
}
