/*
 * An MvvmCross list cell that inflates a fixed item layout and binds its views to an
 * IMyTorrariaSectionCarListCell view model. The constructor hands the layout and view model to the
 * base view, then builds a single binding set covering a title, a subtitle, a click command, one
 * preview image and four thumbnails taken by position from a URL list. Each image view gets two
 * bindings from the same source, one for the image path and one through a string-named visibility
 * target.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using FFImageLoading.Cross;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Droid.Converters;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    internal class MyTorrariaSectionCarListCell : MvxView<IMyTorrariaSectionCarListCell>
    {
        public MyTorrariaSectionCarListCell(Context context, IAttributeSet attrs, IMyTorrariaSectionCarListCell viewModel)
            : base(context, attrs, Resource.Layout.item_myfinnik_subscription_car_list, viewModel)
        {
            // Runs after the base constructor has inflated the layout, so the FindViewById lookups
            // in BindData can find that layout's views.
            BindData();
        }

        void BindData()
        {
            var previewImageView = FindViewById<MvxCachedImageView>(Resource.Id.fl_cache_preview_image);
            var firstImageView = FindViewById<MvxCachedImageView>(Resource.Id.fl_cache_image_first);
            var secondImageView = FindViewById<MvxCachedImageView>(Resource.Id.fl_cache_image_second);
            var threeImageView = FindViewById<MvxCachedImageView>(Resource.Id.fl_cache_image_three);
            var fourImageView = FindViewById<MvxCachedImageView>(Resource.Id.fl_cache_image_four);
            var titleTextView = FindViewById<TextView>(Resource.Id.tv_settings_cell_title);
            var subTitleTextView = FindViewById<TextView>(Resource.Id.tv_settings_cell_sub_title);
            var cellLayout = FindViewById<RelativeLayout>(Resource.Id.rl_menu_cell_layout);

            var bindingSet = this.CreateBindingSet<MyTorrariaSectionCarListCell, IMyTorrariaSectionCarListCell>();
            bindingSet.Bind(titleTextView).To(vm => vm.Title);
            bindingSet.Bind(subTitleTextView).To(vm => vm.SubTitle);
            // The click is bound on the whole cell layout, so a tap anywhere in the row executes
            // the view model's Command.
            bindingSet.Bind(cellLayout).For(v => v.BindClick()).To(vm => vm.Command);

            bindingSet.Bind(previewImageView).For(v => v.ImagePath).To(vm => vm.ThumbImageUrl);
            // Binding the same ThumbImageUrl to a second target lets the view's visibility track
            // the same value as its image path.
            bindingSet.Bind(previewImageView).For("GoneIfStringEmptyBinding").To(vm => vm.ThumbImageUrl);

            // Each thumbnail takes one position of ThumbImageUrls, with the index passed as the
            // converter parameter; index 2, for example, feeds the third view.
            bindingSet.Bind(firstImageView).For(v => v.ImagePath).To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(0);
            bindingSet.Bind(secondImageView).For(v => v.ImagePath).To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(1);
            bindingSet.Bind(threeImageView).For(v => v.ImagePath).To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(2);
            bindingSet.Bind(fourImageView).For(v => v.ImagePath).To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(3);

            // These use the same indexes as the image bindings, so each view's visibility follows
            // its own URL.
            bindingSet.Bind(firstImageView).For("GoneIfStringEmptyBinding").To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(0);
            bindingSet.Bind(secondImageView).For("GoneIfStringEmptyBinding").To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(1);
            bindingSet.Bind(threeImageView).For("GoneIfStringEmptyBinding").To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(2);
            bindingSet.Bind(fourImageView).For("GoneIfStringEmptyBinding").To(vm => vm.ThumbImageUrls).WithConversion<GetElementAtValueConverter>(3);
            // The bindings declared above stay inactive until Apply is called.
            bindingSet.Apply();
        }
    }
}
