/*
 * Customizes how the map clustering library draws markers. A single item uses the icon stored on
 * its ClusterItem, and a group gets an icon drawn for its item count. The item hook casts each
 * item to ClusterItem, so other item types throw InvalidCastException. Neither hook calls the base
 * renderer's version.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;

namespace Torraria.Droid.Views.Parking.Cluster
{
    public class ClusterRenderer : DefaultClusterRenderer
    {
        public ClusterRenderer(Context context, GoogleMap googleMap, ClusterManager clusterManager)
            : base(context, googleMap, clusterManager)
        {
        }

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object p0, MarkerOptions markerOptions)
        {
            var clusterItem = (ClusterItem)p0;
            markerOptions.SetIcon(clusterItem.Icon);
        }

        protected override void OnBeforeClusterRendered(ICluster p0, MarkerOptions markerOptions)
        {
            // The cluster icon is built from p0.Size, the number of items in the group, so a group
            // of 7 shows an icon made for 7.
            markerOptions.SetIcon(ParkingMarkerIconView.CreateClusterIconView(p0.Size));
        }
    }
}
