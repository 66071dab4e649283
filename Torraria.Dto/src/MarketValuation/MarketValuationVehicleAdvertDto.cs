/*
 * The advert form of one vehicle in a valuation. It keeps Make, Model and the image URL as real
 * values, and replaces every other field of MarketValuationVehicleDto with a flag saying whether
 * the value is there.
 */
namespace Torraria.Dto.MarketValuation
{
    using Newtonsoft.Json;

    public class MarketValuationVehicleAdvertDto
    {
        [JsonProperty("vehicle_image_url")]
        public string VehicleImageUrl { get; set; }

        /// <summary>
        /// The C# name ends in "Number" but the JSON key is "has_license_plate".
        /// </summary>
        [JsonProperty("has_license_plate")]
        public bool HasLicensePlateNumber { get; set; }

        [JsonProperty("make")]
        public string Make { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("has_value")]
        public bool HasValue { get; set; }

        /// <summary>
        /// The key "has_year_constructed" differs from the "year_construction" key that
        /// MarketValuationVehicleDto uses for the value itself.
        /// </summary>
        [JsonProperty("has_year_constructed")]
        public bool HasYearConstruction { get; set; }

        [JsonProperty("has_kilometers")]
        public bool HasKilometers { get; set; }

        [JsonProperty("has_advertisement_url")]
        public bool HasAdvertisementUrl { get; set; }

        [JsonProperty("has_imported")]
        public bool HasImported { get; set; }

        [JsonProperty("has_days_in_stock")]
        public bool HasDaysInStock { get; set; }

        [JsonProperty("has_company_image_url")]
        public bool HasCompanyImageUrl { get; set; }
    }
}
