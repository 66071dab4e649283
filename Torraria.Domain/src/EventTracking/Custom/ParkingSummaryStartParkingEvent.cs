/*
 * Start-parking tracking event raised from the parking summary; the base class supplies the
 * failure parameter.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Custom
{
    public class ParkingSummaryStartParkingEvent : StartParkingEvent
    {
        public ParkingSummaryStartParkingEvent(StartParkingEventType parkingStartEventType) : base(parkingStartEventType)
        {
        }

        public ParkingSummaryStartParkingEvent(StartParkingEventType paymentEventType, string failureReason) : base(paymentEventType, failureReason)
        {
        }

        /// <summary>
        /// The enum name is appended as written, so StartParkingEventType.click gives
        /// parkingSummary_startParking_click.
        /// </summary>
        public override string TrackingId => $"parkingSummary_startParking_{ParkingStartEventType}";
    }
}
