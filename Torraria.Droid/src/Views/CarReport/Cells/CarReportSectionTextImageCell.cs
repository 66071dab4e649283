/*
 * Shows one report cell with an optional leading icon, a label, a remote image and a lock button,
 * all bound to an ICarReportSectionImageCell item. The constructor gives the base the textimage
 * layout and the item, then binds the views at once. Taps on the container open the description
 * dialog, and taps on the lock button open the locked-cell dialog.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.CarReport.Cells
{
    public class CarReportSectionTextImageCell : MvxView<ICarReportSectionImageCell>
    {
        public CarReportSectionTextImageCell(
            Context context, 
            IAttributeSet attrs, 
            ICarReportSectionImageCell carReportSection) 
            : base(context, attrs, Resource.Layout.cell_carreportsection_textimage, carReportSection)
        {
            BindData();
        }
        private void BindData()
        {
            var linearContainer = FindViewById<LinearLayout>(Resource.Id.carreportsection_container);
            var imgLeadingIcon = FindViewById<ImageView>(Resource.Id.imgLeadingIcon);
            var txtLabel = FindViewById<TextView>(Resource.Id.carreportsection_text);
            var cachedImage = FindViewById<FFImageLoading.Cross.MvxCachedImageView>(Resource.Id.carreportsection_image);
            var btnClickableIcon = FindViewById<ImageButton>(Resource.Id.imgClickableIcon);


            var bindingSet = this.CreateBindingSet<CarReportSectionTextImageCell, ICarReportSectionImageCell>();
            bindingSet.Bind(imgLeadingIcon).For("Image").To(vm => vm.LeadingIcon).WithConversion<TorrariaIconValueConverter>();
            // The same LeadingIcon value drives both the image and, through HasIconValueConverter,
            // whether the icon view is gone.
            bindingSet.Bind(imgLeadingIcon).For("ViewGoneBinding").To(vm => vm.LeadingIcon).WithConversion<HasIconValueConverter>();

            // IsPremiumContent decides whether the lock button is gone. IsInPremiumReport picks
            // its open or closed lock image, and tapping it runs CellLockedDialogCommand.
            bindingSet.Bind(btnClickableIcon).For("ViewGoneBinding").To(vm => vm.IsPremiumContent);
            bindingSet.Bind(btnClickableIcon).For("Image").To(vm => vm.IsInPremiumReport).WithConversion<LockOpenImageValueConverter>();
            bindingSet.Bind(btnClickableIcon).For("Click").To(vm => vm.CellLockedDialogCommand);

            bindingSet.Bind(txtLabel).To(vm => vm.Label);

            // ImagePath on the cached image view takes the item's URL, so loading and caching
            // happen in that view.
            bindingSet.Bind(cachedImage).For(v => v.ImagePath).To(vm => vm.ImageUrl);

            bindingSet.Bind(linearContainer).For("Click").To(vm => vm.DescriptionDialogCommand);

            // None of the bindings above take effect until Apply runs on the set, so it must stay
            // last.
            bindingSet.Apply();
        }
    }
}
