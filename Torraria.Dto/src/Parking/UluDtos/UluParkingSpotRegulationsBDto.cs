/*
 * Deserializes one parking regulation for a parking point under an area manager, including its
 * description, type, area, start date and hourly price.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluParkingSpotRegulationsBDto
    {
        /// <summary>
        /// Id alone is nullable, so it stays null when absent, while the other int fields read 0.
        /// </summary>
        [JsonProperty("id")]
        public int? Id { get; set; }

        [JsonProperty("parking_point_id")]
        public int ParkingPointId { get; set; }

        [JsonProperty("area_manager_id")]
        public int AreaManagerId { get; set; }

        [JsonProperty("regulation_desc")]
        public string RegulationDesc { get; set; }

        [JsonProperty("regulation_type")]
        public string RegulationType { get; set; }

        [JsonProperty("regulation_id_area")]
        public string RegulationIdArea { get; set; }

        /// <summary>
        /// This date is kept as a raw string and is not parsed into a DateTime.
        /// </summary>
        [JsonProperty("start_date_area_regulation")]
        public string StartDateAreaRegulation { get; set; }

        /// <summary>
        /// The hourly price is an int, so a fractional amount in the JSON would not fit this type.
        /// </summary>
        [JsonProperty("price_per_one_hour")]
        public int PricePerOneHour { get; set; }
    }
}
