/*
 * Groups the optional search filters for Automarkt advertisements. Both the list request and the
 * count request nest this object under a filters key, so the two can share the same criteria.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class AutomarktAdvertisementsFilterDto
    {
        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("licenseplate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Multi-value filters are string arrays; a null array and an empty one serialize to
        /// different JSON values.
        /// </summary>
        [JsonProperty("fuel_type")]
        public string[] FuelTypes { get; set; }

        [JsonProperty("color")]
        public string[] Colors { get; set; }

        [JsonProperty("transmission")]
        public string[] Transmissions { get; set; }

        /// <summary>
        /// Range bounds are separate nullable ints, so one side can be set alone.
        /// </summary>
        [JsonProperty("min_price")]
        public int? MinPrice { get; set; }

        [JsonProperty("max_price")]
        public int? MaxPrice { get; set; }

        [JsonProperty("min_construction_year")]
        public int? MinConstructionYear { get; set; }

        [JsonProperty("max_construction_year")]
        public int? MaxConstructionYear { get; set; }

        [JsonProperty("min_kilometers")]
        public int? MinKilometers { get; set; }

        [JsonProperty("max_kilometers")]
        public int? MaxKilometers { get; set; }
    }
}
