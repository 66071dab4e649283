/*
 * One vehicle behind a valuation, with its identity, listing details and figures, serialized as
 * snake_case JSON.
 */
namespace Torraria.Dto.MarketValuation
{
    using System;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    /// <summary>
    /// The keys come from the property names, for example YearConstruction becomes
    /// "year_construction" and DaysInStock becomes "days_in_stock".
    /// </summary>
    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class MarketValuationVehicleDto
    {
        public Guid Id { get; set; }

        public string VehicleImageUrl { get; set; }

        public string LicensePlateNumber { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        /// <summary>
        /// Value, YearConstruction, Kilometers and DaysInStock are not nullable, so a missing key
        /// reads as 0.
        /// </summary>
        public int Value { get; set; }

        public int YearConstruction { get; set; }

        public int Kilometers { get; set; }

        public string AdvertisementUrl { get; set; }

        public bool Imported { get; set; }

        public int DaysInStock { get; set; }

        public string CompanyImageUrl { get; set; }
    }
}
