/*
 * Messenger message describing a move of the parking map camera: the target location, the zoom
 * level, and whether the user started the move, so subscribers can tell gestures apart from moves
 * made in code.
 */
using MvvmCross.Plugin.Messenger;
using Torraria.Domain.Models;

namespace Torraria.Services.Messages.Parking
{
    public class ParkingMapCameraPositionChangedMessage : MvxMessage
    {
        public bool UserInitiated { get; private set; }

        public Location Location { get; private set; }

        public float ZoomLevel { get; private set; }

        public ParkingMapCameraPositionChangedMessage(object sender, bool userInitiated, Location location, float zoomLevel)
            : base(sender)
        {
            UserInitiated = userInitiated;
            Location = location;
            ZoomLevel = zoomLevel;
        }
    }
}
