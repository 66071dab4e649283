/*
 * One-way binding target that replaces a parking map view's cluster markers with each new list of
 * cluster items from the view model.
 */
using System;
using System.Collections.Generic;
using Torraria.Droid.Views;
using Torraria.Droid.Views.Parking.Cluster;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class MapMarkersBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "MapMarkers";

        private ParkingMapView _parkingMapView;

        public MapMarkersBinding(ParkingMapView mapView) : base(mapView)
        {
            _parkingMapView = mapView;
        }

        public override Type TargetType => typeof(ParkingMapView);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Only a List<ClusterItem> is applied, so null or any other type leaves the map's
            // previous markers in place.
            if (value is List<ClusterItem> mapMarkers)
            {
                _parkingMapView.ClusterMarkers = mapMarkers;
            }
        }
    }
}
