/*
 * One-way binding target that switches the parking map's my-location display on or off from a
 * bound boolean.
 */
using System;
using Torraria.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class MapShowDeviceLocationBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ShowDeviceLocation";

        private ParkingMapView _map;

        public MapShowDeviceLocationBinding(ParkingMapView mapView) : base(mapView)
        {
            _map = mapView;
        }

        public override Type TargetType => typeof(ParkingMapView);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Only bool values are applied, so null or other types leave the map's current setting
            // in place.
            if (value is bool isEnabled)
            {
                _map.MyLocationEnabled = isEnabled;
            }
        }
    }
}
