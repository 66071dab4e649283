/*
 * Describes a filtered advertisement query sent as a function request. It holds paging and
 * ordering, text filters for brand, model and plate, multi-value filters as string arrays, and
 * min/max ranges for price, construction year and kilometres.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Advertisements
{
    public class GetAdvertisementsRequestDto : FunctionRequestDto
    {
        /// <summary>
        /// Page and Amount are nullable, so callers can leave paging unset rather than sending
        /// zero.
        /// </summary>
        [JsonProperty("page")]
        public int? Page { get; set; }

        [JsonProperty("amount")]
        public int? Amount { get; set; }

        [JsonProperty("order")]
        public string OrderBy { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("licenseplate")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("fuel_type")]
        public string[] FuelTypes { get; set; }

        [JsonProperty("color")]
        public string[] Colors { get; set; }

        [JsonProperty("transmission")]
        public string[] Transmissions { get; set; }

        /// <summary>
        /// Each bound is a separate nullable int, so one side of a range can be set alone.
        /// </summary>
        [JsonProperty("min_price")]
        public int? MinPrice { get; set; }

        [JsonProperty("max_price")]
        public int? MaxPrice { get; set; }

        [JsonProperty("min_construction_year")]
        public int? MinConstructionYear { get; set; }

        [JsonProperty("max_consctruction_year")]
        public int? MaxConstructionYear { get; set; }

        [JsonProperty("min_kilometers")]
        public int? MinKilometers { get; set; }

        [JsonProperty("max_kilometers")]
        public int? MaxKilometers { get; set; }
    }
}
