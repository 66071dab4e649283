/*
 * Shows one car in a My Torraria section. The constructor hands the car-cell layout and its view
 * model to the base view, then BindData looks up the picture, brand, model, plate and container
 * views and binds each to the view model through one binding set. Tapping the container runs
 * ViewCarReportCommand.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Views;
using MvvmCross.Commands;
using Android.OS;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Android.Widget;
using FFImageLoading.Cross;
using Torraria.Droid.Converters;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionCarCell : MvxView<IMyTorrariaSectionCarCell>
    {
        public MyTorrariaSectionCarCell(Context context, IAttributeSet attrs, 
            IMyTorrariaSectionCarCell viewModel) : base(
                context, attrs, Resource.Layout.sectionMyTorrariaCarCell, viewModel)
        {
            // BindData runs after the base constructor because FindViewById only finds views in
            // the layout passed to it; an id missing from that layout yields null.
            BindData();
        }
        private void BindData()
        {
            var imageViewPicture = FindViewById<MvxCachedImageView>(Resource.Id.imageViewPicture);
            var textViewBrand = FindViewById<TextView>(Resource.Id.textViewBrand);
            var textViewModel = FindViewById<TextView>(Resource.Id.textViewModel);
            var viewLicensePlateNumber = FindViewById<LicensePlateSKCanvasView>(Resource.Id.viewLicensePlateNumber);
            var linearLayoutCarBrandModelNumber = FindViewById<LinearLayout>(Resource.Id.linearLayoutCarBrandModelNumber);

            var set = this.CreateBindingSet<MyTorrariaSectionCarCell, IMyTorrariaSectionCarCell>();

            // The cached image view loads whatever URL CarImageUrl holds and loads again when that
            // value changes.
            set.Bind(imageViewPicture).For(v => v.ImagePath)
                .To(vm => vm.CarImageUrl);

            set.Bind(textViewBrand).For(v => v.Text)
                .To(vm => vm.Brand);

            set.Bind(textViewModel).For(v => v.Text)
                .To(vm => vm.Model);

            // LicensePlateNumber is a property of the custom plate view, so the number is shown by
            // that view rather than as plain text.
            set.Bind(viewLicensePlateNumber).For(v => v.LicensePlateNumber)
                .To(vm => vm.LicensePlateNumber);

            set.Bind(linearLayoutCarBrandModelNumber).For(v => v.BindClick())
                .To(vm => vm.ViewCarReportCommand);

            // None of the bindings above take effect until Apply is called, so any new binding
            // must be added before this line.
            set.Apply();

        }
    }
}
