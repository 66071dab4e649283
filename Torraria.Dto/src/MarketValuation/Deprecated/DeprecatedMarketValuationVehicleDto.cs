using Newtonsoft.Json;
using System;

namespace Torraria.Dto.MarketValuation.Deprecated
{
    /// <summary>
    /// Obsolete but still deserialized; the attribute only raises compiler warnings at call sites.
    /// </summary>
    [Obsolete("DeprecatedMarketValuationVehicleDto is deprecated, use MarketValuationVehicleDto instead")]
    public class DeprecatedMarketValuationVehicleDto
    {
        /// <summary>
        /// Id from Autorola/AutoDNA.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Optional; null when no image is known.
        /// </summary>
        [JsonProperty("vehicle_image_url")]
        public string VehicleImageUrl { get; set; }

        /// <summary>
        /// De kenteken van de auto, gebruik het formaat XX-999-X
        /// </summary>
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// De merk van de auto
        /// </summary>
        [JsonProperty("make")]
        public string Make { get; set; }

        /// <summary>
        /// Het model van de auto
        /// </summary>
        [JsonProperty("model")]
        public string Model { get; set; }

        /// <summary>
        /// De marktwaarde zonder afzonderlijke BTW in hele euros (exclusief BPM)
        /// </summary>
        [JsonProperty("value")]
        public int Value { get; set; }

        /// <summary>
        /// Het bouwjaar van de auto
        /// </summary>
        [JsonProperty("build")]
        public int YearConstruction { get; set; }

        /// <summary>
        /// Het aantal kilometers die de auto heeft gereden
        /// </summary>
        [JsonProperty("mileage")]
        public int Kilometers { get; set; }

        /// <summary>
        /// Link to the advertisement this valuation was taken from.
        /// </summary>
        [JsonProperty("url")]
        public string AdvertisementUrl { get; set; }

        /// <summary>
        /// Defaults to false when the key is missing, so a missing value can't be told apart from
        /// "not imported".
        /// </summary>
        [JsonProperty("imported")]
        public bool Imported { get; set; }

        /// <summary>
        /// Whole days; a missing key reads as 0.
        /// </summary>
        [JsonProperty("days_in_stock")]
        public int DaysInStock { get; set; }

        [JsonProperty("company_image_url")]
        public string CompanyImageUrl { get; set; }
    }
}
