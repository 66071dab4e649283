/*
 * Reads one spot from the Ulu side under the same keys and types as ParkingSpotDto, so copying
 * between the two is a field-for-field match. UluParkingsDto lists these under points.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluParkingSpotDto
    {
        [JsonProperty("selling_point_id")]
        public int SellingPointId { get; set; }

        [JsonProperty("distance_from_vehicle")]
        public double DistanceFromVehicle { get; set; }

        [JsonProperty("area_id")]
        public string AreaId { get; set; }

        /// <summary>
        /// The coordinates are strings here too, so parse them before use.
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

        /// <summary>
        /// display_price is a double but transaction_fee_in_cents is in whole cents, so scale one
        /// of them before combining the two.
        /// </summary>
        [JsonProperty("display_price")]
        public double DisplayPrice { get; set; }

        [JsonProperty("transaction_fee_in_cents")]
        public int TransactionFeeInCents { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("regulations_b")]
        public IList<UluParkingSpotRegulationsBDto> RegulationsB { get; set; }

        /// <summary>
        /// Like the other int fields, a missing value reads as 0 rather than null.
        /// </summary>
        [JsonProperty("max_parking_duration_in_minutes")]
        public int MaxParkingDurationInMinutes { get; set; }
    }
}
