/*
 * A parking promotion with an alert title and message, a cache key for the alert, a costs text and
 * a date window.
 */
namespace Torraria.Dto.Parking.ParkingPromotions
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Used for API responses to return the parking promotion
    /// </summary>
    public class ParkingPromotionGetResponseDto
    {
        [JsonProperty("alert_title")]
        public string AlertTitle { get; set; }

        [JsonProperty("alert_message")]
        public string AlertMessage { get; set; }

        /// <summary>
        /// This key is passed to the client as an opaque string, and this class gives it no
        /// meaning.
        /// </summary>
        [JsonProperty("alert_seen_cache_key")]
        public string AlertSeenCacheKey { get; set; }

        [JsonProperty("transaction_costs_text")]
        public string TransactionCostsText { get; set; }

        /// <summary>
        /// StartDate and EndDate are non-nullable, so a missing key yields DateTime.MinValue.
        /// </summary>
        [JsonProperty("start_date")]
        public DateTime StartDate { get; set; }

        [JsonProperty("end_date")]
        public DateTime EndDate { get; set; }
    }
}
