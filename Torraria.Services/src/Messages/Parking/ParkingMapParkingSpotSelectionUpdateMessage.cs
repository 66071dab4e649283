/*
 * Selection message subtype for a single parking spot on the map; it differs from the cluster
 * variant only by its type.
 */
using Torraria.Domain.Models;

namespace Torraria.Services.Messages.Parking
{
    public class ParkingMapParkingSpotSelectionUpdateMessage : ParkingSpotSelectionUpdateMessage
    {
        public ParkingMapParkingSpotSelectionUpdateMessage(object sender, Location location)
            : base(sender, location)
        {
        }
    }
}
