/*
 * Parking promotion data: alert texts, a transaction cost text, a validity window, a cache key for
 * recording that the alert was seen, and whether it has been.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingPromotionGetResponse
    {
        public string AlertTitle { get; set; }
        public string AlertMessage { get; set; }
        public string AlertSeenCacheKey { get; set; }
        public string TransactionCostsText { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool HasSeenParkingPromotionAlert { get; set; }
    }
}
