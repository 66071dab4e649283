/*
 * Start-parking tracking event raised from the parking drawer; the base class supplies the failure
 * parameter.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Custom
{
    public class ParkingDrawerStartParkingEvent : StartParkingEvent
    {
        public ParkingDrawerStartParkingEvent(StartParkingEventType parkingStartEventType) : base(parkingStartEventType)
        {
        }

        public ParkingDrawerStartParkingEvent(StartParkingEventType paymentEventType, string failureReason) : base(paymentEventType, failureReason)
        {
        }

        /// <summary>
        /// The enum name is appended as written, so StartParkingEventType.failed gives
        /// parkingDrawer_startParking_failed.
        /// </summary>
        public override string TrackingId => $"parkingDrawer_startParking_{ParkingStartEventType}";
    }
}
