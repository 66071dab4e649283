/*
 * Overrides only TrackingId, setting it to automarkt_emailSeller.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Services.Features.Automarkt.EventTracking
{
    public class AutomarktEmailSellerEvent : TrackingEvent
    {
        public override string TrackingId => "automarkt_emailSeller";
    }
}
