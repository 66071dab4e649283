/*
 * One banner as listed in GetBannersResponseDto: its id, an optional start and end date, target
 * and image URLs, a click event id, a product code and a language. The nullable dates and version
 * bounds serialize as null when they are not set. CarReportPosition and Priority are plain ints,
 * so they default to 0 when the key is absent.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class BannerDto
    {
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }

        [JsonProperty(PropertyName = "start_date")]
        public DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "end_date")]
        public DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        [JsonProperty(PropertyName = "image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty(PropertyName = "click_event_id")]
        public string ClickEventId { get; set; }

        [JsonProperty(PropertyName = "product_code")]
        public string ProductCode { get; set; }

        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        /// <summary>
        /// All compatible platforms travel as a single string, not as an array.
        /// </summary>
        [JsonProperty(PropertyName = "compatibility_platforms")]
        public string CompatiblePlatforms { get; set; }
        
        [JsonProperty(PropertyName = "car_report_position")]
        public int CarReportPosition { get; set; }
        
        [JsonProperty(PropertyName = "priority")]
        public int Priority { get; set; }

        /// <summary>
        /// The minimum and maximum are integers, the same kind as the compatibility version in
        /// GetBannersRequestDto.
        /// </summary>
        [JsonProperty(PropertyName = "minimum_compatibility_version")]
        public int? MinimumCompatibilityVersion { get; set; }

        [JsonProperty(PropertyName = "maximum_compatibility_version")]
        public int? MaximumCompatibilityVersion { get; set; }
    }
}
