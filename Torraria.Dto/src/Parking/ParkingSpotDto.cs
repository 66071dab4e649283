/*
 * Describes one parking spot with its area, grace periods, price, fee and rules. Its JSON keys and
 * property types match UluParkingSpotDto field for field, so a payload read into one type can be
 * read into the other.
 */
using System.Collections.Generic;
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class ParkingSpotDto
    {
        [JsonProperty("selling_point_id")]
        public int SellingPointId { get; set; }

        [JsonProperty("distance_from_vehicle")]
        public double DistanceFromVehicle { get; set; }

        [JsonProperty("area_id")]
        public string AreaId { get; set; }

        /// <summary>
        /// The coordinates arrive as strings, so parse them before any math or comparison.
        /// </summary>
        [JsonProperty("lat")]
        public string Latitude { get; set; }

        [JsonProperty("lon")]
        public string Longitude { get; set; }

        [JsonProperty("area_manager_id")]
        public int AreaManagerId { get; set; }

        [JsonProperty("area")]
        public UluParkingSpotAreaDto Area { get; set; }

        [JsonProperty("grace_period_before")]
        public int GracePeriodBefore { get; set; }

        [JsonProperty("grace_period_after")]
        public int GracePeriodAfter { get; set; }

        [JsonProperty("special_day")]
        public string SpecialDay { get; set; }

        [JsonProperty("display_price")]
        public double DisplayPrice { get; set; }

        /// <summary>
        /// The fee is in whole cents while display_price is a double, so convert units before
        /// combining the two.
        /// </summary>
        [JsonProperty("transaction_fee_in_cents")]
        public int TransactionFeeInCents { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("regulations_b")]
        public IList<UluParkingSpotRegulationsBDto> RegulationsB { get; set; }

        /// <summary>
        /// This is an int, so a missing value reads as 0 rather than null.
        /// </summary>
        [JsonProperty("max_parking_duration_in_minutes")]
        public int MaxParkingDurationInMinutes { get; set; }
    }
}
