/*
 * Deserializes one parking right: the vehicle and plate, the area and selling point, the position,
 * the time span, the fee and the status. UluResponseInfoDto uses it both for a single right and
 * for history lists.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluPsRightDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("vehicle_id")]
        public int VehicleId { get; set; }

        [JsonProperty("license_plate")]
        public string LicensePlate { get; set; }

        [JsonProperty("area_manager_id")]
        public int AreaManagerId { get; set; }

        [JsonProperty("area_id")]
        public string AreaId { get; set; }

        /// <summary>
        /// The short keys "lat" and "lon" are mapped to Latitude and Longitude, held as double.
        /// </summary>
        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("lon")]
        public double Longitude { get; set; }

        [JsonProperty("selling_point_id")]
        public int SellingPointId { get; set; }

        [JsonProperty("usage_id")]
        public string UsageId { get; set; }

        [JsonProperty("start_time")]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// EndTime is nullable, so a right with no end time deserializes with EndTime null.
        /// </summary>
        [JsonProperty("end_time")]
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Amount is an optional double, while FeeWithVatInCents below is a required int, so the
        /// two figures use different types.
        /// </summary>
        [JsonProperty("amount")]
        public double? Amount { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("regulation_id")]
        public string RegulationId { get; set; }

        [JsonProperty("privacy")]
        public string Privacy { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("fee_with_vat_in_cents")]
        public int FeeWithVatInCents { get; set; }

        [JsonProperty("duration")]
        public int Duration { get; set; }

        /// <summary>
        /// The C# name MaxDuration maps to the key "max_duration_right".
        /// </summary>
        [JsonProperty("max_duration_right")]
        public int MaxDuration { get; set; }
    }
}
