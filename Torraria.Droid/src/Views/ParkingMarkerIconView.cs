/*
 * Draws parking map icons as bitmaps by inflating a layout through the current activity, measuring
 * it at its natural size, laying it out and drawing it onto a canvas. Price markers differ by
 * selection state in background drawable and text color. Their bitmaps are cached in a static
 * dictionary keyed by price and selection, so each combination is rendered only once. Cluster
 * count icons are rendered fresh on every call.
 */
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Torraria.Core.Extensions;
using Torraria.Droid.Helpers;
using Plugin.CurrentActivity;
using System.Collections.Generic;

namespace Torraria.Droid.Views
{
    public class ParkingMarkerIconView
    {
        #region Private properties

        static int _selectedPriceRateContainerBackground = Resource.Drawable.parking_marker_background_green;
        static int _normalPriceRateContainerBackground = Resource.Drawable.parking_marker_background_green_dark;

        /// <summary>
        /// Created lazily on first use and shared by all callers; entries are never removed, so it
        /// grows with each distinct price and selection pair.
        /// </summary>
        private static Dictionary<(decimal, bool), Bitmap> _iconMap;

        #endregion

        #region Public methods

        public static Bitmap CreateBitmapFromView(decimal parkingSpotPrice, bool isSelected = false)
        {
            var view = CreateMarkerIconView(parkingSpotPrice, isSelected);
            // Unspecified specs let the view take its natural content size.
            view.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            // Layout gives the view real bounds; without it Width and Height stay 0, and
            // CreateBitmap rejects a zero size.
            view.Layout(0, 0, view.MeasuredWidth, view.MeasuredHeight);
            // ARGB_8888 keeps the transparent area around the marker shape.
            Bitmap bitmap = Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            view.Draw(canvas);
            return bitmap;
        }

        public static View CreateMarkerIconView(decimal parkingSpotPrice, bool isSelected = false)
        {
            // inflate view
            var inflater = (LayoutInflater)CrossCurrentActivity.Current.Activity.GetSystemService("layout_inflater");
            View markerIconView = inflater.Inflate(Resource.Layout.view_parking_marker_icon, null, false);

            var priceRateContainerBackground = isSelected ? _selectedPriceRateContainerBackground : _normalPriceRateContainerBackground;
            // The selected state pairs the lighter background with the dark text color, and the
            // normal state pairs the dark background with the lighter text color.
            var textColor = isSelected ? Resource.Color.green_primary_dark : Resource.Color.green_primary;

            // get text view
            TextView txtPrice = markerIconView.FindViewById<TextView>(Resource.Id.txtPrice);
            RelativeLayout priceRateContainer = markerIconView.FindViewById<RelativeLayout>(Resource.Id.priceRateContainer);

            // price for 3 hours
            txtPrice.Text = parkingSpotPrice.AsFormattedCurrency();
            txtPrice.SetTextColor(ColorHelper.GetColorFromResource(textColor));
            priceRateContainer.SetBackgroundResource(priceRateContainerBackground);

            return markerIconView;
        }

        /// <summary>
        /// Unlike price markers, these bitmaps are not cached, so every call inflates and draws a
        /// new view.
        /// </summary>
        public static BitmapDescriptor CreateClusterIconView(int size)
        {
            // inflate view
            var inflater = (LayoutInflater)CrossCurrentActivity.Current.Activity.GetSystemService("layout_inflater");
            View markerIconView = inflater.Inflate(Resource.Layout.view_parking_marker_cluster_icon, null, false);

            // get text view
            TextView txtSize = markerIconView.FindViewById<TextView>(Resource.Id.txtSize);

            // cluster size
            txtSize.Text = size.ToMapMarkerClusterTitle();

            markerIconView.Measure(View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            markerIconView.Layout(0, 0, markerIconView.MeasuredWidth, markerIconView.MeasuredHeight);
            Bitmap bitmap = Bitmap.CreateBitmap(markerIconView.Width, markerIconView.Height, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            markerIconView.Draw(canvas);

            return BitmapDescriptorFactory.FromBitmap(bitmap);
        }


        public static BitmapDescriptor GetOrCreateIconAsBitMapDesciptor(decimal price, bool isSelected = false)
        {
            // init
            if (_iconMap == null)
                _iconMap = new Dictionary<(decimal, bool), Bitmap>();

            // For example, the first call with (2.50, true) renders and stores a bitmap and later
            // calls reuse it, while (2.50, false) gets its own entry.
            if (!_iconMap.ContainsKey((price, isSelected)))
                _iconMap.Add((price, isSelected), CreateBitmapFromView(price, isSelected));

            // Only the bitmap is cached; each call wraps it in a new descriptor.
            return BitmapDescriptorFactory.FromBitmap(_iconMap[(price, isSelected)]);
        }

        #endregion
    }
}
