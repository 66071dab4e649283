/*
 * Selection message subtype for a map cluster; it adds no members, so subscribers can tell it
 * apart only by its type.
 */
using Torraria.Domain.Models;

namespace Torraria.Services.Messages.Parking
{
    public class ParkingMapClusterSelectionUpdateMessage : ParkingSpotSelectionUpdateMessage
    {
        public ParkingMapClusterSelectionUpdateMessage(object sender, Location location)
            : base(sender, location)
        {
        }
    }
}
