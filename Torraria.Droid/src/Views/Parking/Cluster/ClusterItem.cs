/*
 * Holds marker data for the map clustering library. Each item takes its position and icon from a
 * MarkerOptions and also carries a price and a selection flag. Two items count as equal when their
 * positions are equal.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Java.Lang;
using Math = System.Math;

namespace Torraria.Droid.Views.Parking.Cluster
{
    public class ClusterItem : Java.Lang.Object, IClusterItem
    {
        public string Title { get; set; }
        public string Snippet { get; set; }
        public LatLng Position { get; set; }
        public decimal Price { get; set; }
        public BitmapDescriptor Icon { get; set; }
        public bool IsSelected { get; set; }

        public ClusterItem(decimal price, MarkerOptions markerOptions)
        {
            Position = markerOptions?.Position;
            Icon = markerOptions?.Icon;
            Price = price;
        }

        /// <summary>
        /// Lets the Xamarin runtime wrap an existing Java object handle.
        /// </summary>
        public ClusterItem(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }

        public override bool Equals(object obj)
        {
            if (!(obj is ClusterItem)) return false;

            var item = obj as ClusterItem;
            if (item == null) return false;

            // Price, Icon and IsSelected play no part here, so two items at the same spot with
            // different prices are equal.
            return this.Position.Equals(item.Position);
        }
    }
}
