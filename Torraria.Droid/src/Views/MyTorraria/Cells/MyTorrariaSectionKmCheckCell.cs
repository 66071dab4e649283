/*
 * Inflates the kilometer check cell layout and binds it to its view model. The constructor lets
 * the base class inflate the layout with the view model attached, then looks up the image, texts,
 * icon, plate canvas and container. It binds each of them to a view model property, and binds the
 * container's click to SelectedCommand.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using Torraria.Droid.Converters;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionKmCheckCell : MvxView<IKilometerCheckListItemModel>
    {
        public MyTorrariaSectionKmCheckCell(Context context, IAttributeSet attrs, IKilometerCheckListItemModel viewModel)
            : base(context, attrs, Resource.Layout.cell_my_torraria_section_kilometer_check, viewModel)
        {

            // Must follow the base constructor, because the views it looks up exist only after
            // inflation.
            BindData();
        }

        private void BindData()
        {
            var image = FindViewById<MvxCachedImageView>(Resource.Id.image_view);
            var description = FindViewById<TextView>(Resource.Id.description_text);
            var distance = FindViewById<TextView>(Resource.Id.distance_text);
            var icon = FindViewById<ImageView>(Resource.Id.logical_icon);
            // The plate is a custom canvas view, so it binds to its own LicensePlateNumber
            // property rather than a text property.
            var licensePlate =FindViewById<LicensePlateSKCanvasView>(Resource.Id.licensePlateSKCanvasView);
            var linearLayout = FindViewById<LinearLayout>(Resource.Id.linear_layout_section);


            var set = this.CreateBindingSet<MyTorrariaSectionKmCheckCell, IKilometerCheckListItemModel>();
            set.Bind(image).For(v => v.ImagePath).To(vm => vm.ImageUrl);
            set.Bind(description).For(v => v.Text).To(vm => vm.MakeAndModel);
            set.Bind(distance).For(v => v.Text).To(vm => vm.Distance);
            // The icon's Image target receives IsLogicalIcon only after TorrariaIconValueConverter
            // has transformed it.
            set.Bind(icon).For("Image").To(vm => vm.IsLogicalIcon).WithConversion<TorrariaIconValueConverter>();
            set.Bind(licensePlate).For(v => v.LicensePlateNumber).To(vm => vm.LicensePlateNumber);
            // The whole row container, not a single child view, triggers the selection command.
            set.Bind(linearLayout).BindClick(vm => vm.SelectedCommand);

            // Activates every binding declared in the set.
            set.Apply();
        }
    }
}
