/*
 * Forwards parking map events from the view layer as MvvmCross messenger messages. Camera moves
 * carry the location, the zoom level and whether the user caused them. Taps on a parking spot or
 * on a cluster carry only the tapped location.
 */
using Torraria.Domain.Contracts.Parking;
using Torraria.Domain.Models;
using Torraria.Services.Messages.Parking;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.Services
{
    internal class ParkingMapViewCoreService : IParkingMapViewCoreService
    {
        private readonly IMvxMessenger _mvxMessenger;

        public ParkingMapViewCoreService(IMvxMessenger mvxMessenger)
        {
            _mvxMessenger = mvxMessenger;
        }

        public void OnMapCameraChanged(bool userInitiated, Location location, float zoomLevel)
            => _mvxMessenger.Publish(new ParkingMapCameraPositionChangedMessage(this, userInitiated, location, zoomLevel));

        public void OnMapParkingSpotSelected(Location location)
            => _mvxMessenger.Publish(new ParkingMapParkingSpotSelectionUpdateMessage(this, location));

        public void OnMapClusterSelected(Location location)
            => _mvxMessenger.Publish(new ParkingMapClusterSelectionUpdateMessage(this, location));
    }
}
