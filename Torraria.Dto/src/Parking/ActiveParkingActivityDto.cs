/*
 * Carries one running parking session as JSON through Newtonsoft attributes.
 * GetActiveParkingActivityResponseDto nests it under the ps_right key. The JSON keys are fixed by
 * the attributes, not by the property names, so they must match the payload exactly.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class ActiveParkingActivityDto
    {
        [JsonProperty("parking_activity_id")]
        public int ParkingActivityId { get; set; }

        [JsonProperty("license_plate_nuber")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("start_date")]
        public DateTime StartedDate { get; set; }

        [JsonProperty("expiry_date")]
        public DateTime ExpiryDate { get; set; }

        [JsonProperty("notification_interval_in_minutes")]
        public int NotificationIntervalMinutes { get; set; }

        /// <summary>
        /// Nullable, so a missing or null automatic stop reads as null, while the non-nullable
        /// dates above fall back to DateTime.MinValue when absent.
        /// </summary>
        [JsonProperty("automatic_stop_parking_date")]
        public DateTime? AutomaticStopParkingDate { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        [JsonProperty("parking_spot")]
        public ParkingSpotDto ParkingSpot { get; set; }
    }
}
