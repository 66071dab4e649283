/*
 * Maps one advertisement summary from JSON whose keys are worded differently from the C# names,
 * such as merk for Brand and showroomPrijs for Price. Only the JsonProperty attributes tie the two
 * together, so renaming a property keeps the wire format unchanged.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Advertisements
{
    public class AdvertisementSummaryDto
    {
        [JsonProperty("id")] 
        public Guid Id { get; set; }

        [JsonProperty("merk")]
        public string Brand { get; set; }

        [JsonProperty("model")]
        public string Model { get; set; }

        /// <summary>
        /// Numeric and date fields are nullable, so missing values stay null instead of becoming
        /// zero.
        /// </summary>
        [JsonProperty("bouwJaar")]
        public int? ConstructionYear { get; set; }

        [JsonProperty("voertuigId")]
        public string VehicleId { get; set; }

        [JsonProperty("uitvoering")]
        public string Edition { get; set; }

        [JsonProperty("showroomPrijs")]
        public int? Price { get; set; }

        [JsonProperty("deepLink")]
        public string DeepLink { get; set; }

        [JsonProperty("thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        [JsonProperty("kilometerStand")]
        public int? Mileage { get; set; }

        [JsonProperty("licensePlateNumber")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Supplier is a nullable value type, so an absent or null leverancier key leaves it null.
        /// </summary>
        [JsonProperty("leverancier")]
        public Supplier? Supplier { get; set; }

        [JsonProperty("datumInAdvertentie")]
        public DateTime? DateCreated { get; set; }
    }
}
