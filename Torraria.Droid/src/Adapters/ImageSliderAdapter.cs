/*
 * Supplies one full-size, center-cropped cached image view per URL to a ViewPager. InstantiateItem
 * builds a view for a page, adds it to the container and returns that view as the page's key
 * object. IsViewFromObject matches views against those keys, and DestroyItem removes them from the
 * container again.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using FFImageLoading.Cross;
using Java.Lang;
using System.Collections.Generic;

namespace Torraria.Droid.Adapters
{
    public class ImageSliderAdapter : PagerAdapter
    {
        readonly Context _context;
        /// <summary>
        /// Page count and page order both come from this list, and Count reads it on every call.
        /// </summary>
        private readonly List<string> _imageUrls;

        public ImageSliderAdapter(Context context, List<string> imageUrls)
        {
            _imageUrls = imageUrls;
            _context = context;
        }

        public override int Count => _imageUrls.Count;

        public override bool IsViewFromObject(View view, Object @object) => view == (MvxCachedImageView)@object;

        public override void DestroyItem(ViewGroup container, int position, Object objectValue) //Called when aan image is deleted from the slider to free device resources
        {
            container.RemoveView((View)objectValue);
        }

        public override Object InstantiateItem(ViewGroup container, int position)
        {
            var image = new MvxCachedImageView(_context);
            image.SetScaleType(ImageView.ScaleType.CenterCrop);
            image.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            // The position indexes the URL list directly, so page n shows the nth URL.
            image.ImagePath = _imageUrls[position];
            container.AddView(image);
            return image;
        }
    }
}
