/*
 * Returns the distance in kilometres between two positions using the Xamarin.Essentials distance
 * calculation. Each tuple is passed as latitude (Item1) then longitude (Item2).
 */
using Torraria.Services.Services.Contracts;
using Xamarin.Essentials;

namespace Torraria.Services.Services
{
    public class LocationService : ILocationService
    {
        public LocationService()
        {
        }

        public double CalculateDistanceInKm((double, double) positionA, (double, double) positionB)
        {
            var locationA = new Location(positionA.Item1, positionA.Item2);
            var locationB = new Location(positionB.Item1, positionB.Item2);

            var distanceInKm = Location.CalculateDistance(locationA, locationB, DistanceUnits.Kilometers);
            return distanceInKm;
        }
    }
}
