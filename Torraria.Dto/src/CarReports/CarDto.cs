/*
 * Describes one car as exchanged in JSON, with snake_case keys set by each JsonProperty attribute.
 * Every string starts as string.Empty and ImageUrls starts as an empty list, so a freshly
 * constructed instance has no null reference members.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Dto.CarReports
{
    public sealed class CarDto
    {
        /// <summary>
        /// CarId, SpotDate and ConstructionYear are value types; a payload lacking them leaves
        /// Guid.Empty, DateTime.MinValue and 0.
        /// </summary>
        [JsonProperty("car_id")]
        public Guid CarId { get; set; }

        [JsonProperty("construction_year")]
        public int ConstructionYear { get; set; }

        [JsonProperty("spot_date")]
        public DateTime SpotDate { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; } = string.Empty;

        [JsonProperty("brand")]
        public string Brand { get; set; } = string.Empty;

        [JsonProperty("make")]
        public string Make { get; set; } = string.Empty;

        [JsonProperty("model")]
        public string Model { get; set; } = string.Empty;

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; } = string.Empty;

        [JsonProperty("image_urls")]
        public IEnumerable<string> ImageUrls { get; set; } = new List<string>();

        [JsonProperty("comment")]
        public string Comment { get; set; } = string.Empty;

        [JsonProperty("auto_telex_id")]
        public string AutoTelexId { get; set; } = string.Empty;
    }
}
