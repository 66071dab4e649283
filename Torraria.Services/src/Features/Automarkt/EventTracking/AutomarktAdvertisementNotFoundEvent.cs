/*
 * A tracking event with id automarkt_adNotFound that reports a licence plate and an Automarkt ad
 * id.
 */
using System.Collections.Generic;
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Services.Features.Automarkt.EventTracking
{
    public class AutomarktAdvertisementNotFoundEvent : TrackingEvent
    {
        private readonly string _automarktAdId;
        private readonly string _licensePlateNumber;

        public AutomarktAdvertisementNotFoundEvent(string licensePlateNumber, string automarktAdId)
        {
            _licensePlateNumber = licensePlateNumber;
            _automarktAdId = automarktAdId;
        }

        public override string TrackingId => "automarkt_adNotFound";

        /// <summary>
        /// A new dictionary is built on each read, so callers can change it freely; null values are
        /// passed through unchanged.
        /// </summary>
        public override Dictionary<string, object> Parameters =>
            new Dictionary<string, object>
            {
                { "licenseplate", _licensePlateNumber },
                { "automarkt_ad_id", _automarktAdId },
            };
    }
}
