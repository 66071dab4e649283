/*
 * Holds the app's request to start parking, mapped to snake_case JSON keys. It has no base class,
 * so it carries none of the company, cloud or token fields that UluBaseRequestDto supplies.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreateParkingRequestDto
    {
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("usage_id")]
        public string UsageId { get; set; }

        [JsonProperty("area_manager_id")]
        public int AreaManagerId { get; set; }

        [JsonProperty("area_id")]
        public string AreaId { get; set; }

        [JsonProperty("regulation_id")]
        public string RegulationId { get; set; }

        [JsonProperty("selling_point_id")]
        public int SellingPointId { get; set; }

        [JsonProperty("privacy")]
        public string Privacy { get; set; }

        [JsonProperty("latitude")]
        public double Latitude { get; set; }

        [JsonProperty("longitude")]
        public double Longitude { get; set; }

        /// <summary>
        /// This key differs from the notification_interval_in_minutes key that
        /// ActiveParkingActivityDto reads, so copy the value by property, not by raw JSON.
        /// </summary>
        [JsonProperty("notification_interval_minutes")]
        public int NotificationIntervalMinutes { get; set; }

        [JsonProperty("automatic_stop_parking_date")]
        public DateTime? AutomaticStopParkingDate { get; set; }
    }
}
