/*
 * Tracking event identified only by a fixed id string.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.EventTracking.Custom
{
    public class ParkingDrawerInfoClickEvent : TrackingEvent
    {
        public override string TrackingId => "parkingDrawer_info_click";
    }
}
