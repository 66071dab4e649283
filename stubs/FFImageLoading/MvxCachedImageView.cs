// Plain stand-in for FFImageLoading.Cross (not served here): the cached image view the app (005) binds image paths
// (URLs or resource names) to. No image is fetched or drawn; the view keeps the paths it is given, so a device
// stand-in can tell which image (or, for an empty path, which placeholder) it shows.
using Android.Content;
using Android.Util;
using Android.Widget;

namespace FFImageLoading.Cross
{
    public class MvxCachedImageView : ImageView
    {
        public MvxCachedImageView(Context context) : base(context)
        {
        }

        public MvxCachedImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string ImagePath { get; set; }

        public string ErrorPlaceholderImagePath { get; set; }
    }
}

namespace FFImageLoading.Views
{
    // Named by using lines of the app only.
    internal static class NamespaceMarker
    {
    }
}

namespace FFImageLoading.Platform
{
    // Named by a using line of the app only.
    internal static class NamespaceMarker
    {
    }
}
