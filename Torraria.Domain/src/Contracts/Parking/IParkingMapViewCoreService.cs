/*
 * Callbacks from a parking map: camera moves with location, zoom and whether the user caused them,
 * and taps on a spot or a cluster.
 */
using Torraria.Domain.Models;

namespace Torraria.Domain.Contracts.Parking
{
    public interface IParkingMapViewCoreService
    {
        void OnMapCameraChanged(bool userInitiated, Location location, float zoomLevel);
        void OnMapParkingSpotSelected(Location location);
        void OnMapClusterSelected(Location location);
    }
}
