/*
 * Maps one entry of an Automarkt advertisement list from snake_case JSON. It holds fewer fields
 * than AutomarktAdvertisementDto: price, mileage, thumbnail, external link, fuel and gearing type,
 * and seller name, address and logo.
 */
using System;
using Torraria.Dto.Advertisements;
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class AutomarktAdvertisementSummaryDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        [JsonProperty("construction_year")]
        public int? ConstructionYear { get; set; }

        [JsonProperty("vehicle_id")]
        public string VehicleId { get; set; }

        [JsonProperty("edition")]
        public string Edition { get; set; }

        [JsonProperty("price")]
        public int? Price { get; set; }

        /// <summary>
        /// ExternalLink is a plain string with no URI check here.
        /// </summary>
        [JsonProperty("external_link")]
        public string ExternalLink { get; set; }

        [JsonProperty("thumbnail_url")]
        public string ThumbnailUrl { get; set; }

        /// <summary>
        /// OdometerReading and Price are nullable ints, left null rather than zero when the JSON
        /// omits them.
        /// </summary>
        [JsonProperty("odometer_reading")]
        public int? OdometerReading { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Supplier is nullable, so a missing or null supplier key leaves it null.
        /// </summary>
        [JsonProperty("supplier")]
        public Supplier? Supplier { get; set; }

        [JsonProperty("date_created")]
        public DateTime? DateCreated { get; set; }

        [JsonProperty("fuel_type")]
        public string FuelType { get; set; }

        [JsonProperty("gearing_type")]
        public string GearingType { get; set; }

        /// <summary>
        /// Seller fields sit flat on each entry rather than in a nested object.
        /// </summary>
        [JsonProperty("seller_name")]
        public string SellerName { get; set; }

        [JsonProperty("seller_address")]
        public string SellerAddress { get; set; }

        [JsonProperty("seller_logo_url")]
        public string SellerLogoUrl { get; set; }
    }
}
