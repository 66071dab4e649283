/*
 * One-way binding target that pushes the view model's selected parking spot onto a parking map
 * view.
 */
using System;
using Torraria.Droid.Views;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;

namespace Torraria.Droid.Bindings
{
    public class MapParkingSpotBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "MapParkingSpot";

        private ParkingMapView _parkingMapView;

        public MapParkingSpotBinding(ParkingMapView mapView) : base(mapView)
        {
            _parkingMapView = mapView;
        }

        public override Type TargetType => typeof(ParkingMapView);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            // Every update first deselects all markers, so a null or non-ParkingSpot value leaves
            // no marker selected and sets the selected spot to null.
            _parkingMapView.DeselectAllMarkers();
            _parkingMapView.SelectedParkingSpot = value as Torraria.Domain.Models.ParkingSpot;
        }
    }
}
