/*
 * Base messenger message for changes to the parking selection, carrying only the selected
 * location; the map cluster and parking spot messages derive from it.
 */
using Torraria.Domain.Models;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages.Parking
{
    public class ParkingSpotSelectionUpdateMessage : MvxMessage
    {
        public Location Location { get; private set; }

        public ParkingSpotSelectionUpdateMessage(object sender, Location location)
            : base(sender)
        {
            Location = location;
        }
    }
}
