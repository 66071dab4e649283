/*
 * Fields a client sends to create a banner: the content of BannerDto without the id, which
 * CreateBannerResponseDto returns as BannerId. UpdateBannerRequestDto inherits every property
 * declared here, so any change to this class also changes the update request.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class CreateBannerRequestDto
    {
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

        [JsonProperty(PropertyName = "compatibile_platforms")]
        public string CompatiblePlatforms { get; set; }

        [JsonProperty(PropertyName = "minimum_compatibility_version")]
        public int? MinimumCompatibilityVersion { get; set; }
        
        [JsonProperty(PropertyName = "maximum_compatibility_version")]
        public int? MaximumCompatibilityVersion { get; set; }
        
        /// <summary>
        /// CarReportPosition and Priority are non-nullable, so a request that omits them gets 0 for
        /// both.
        /// </summary>
        [JsonProperty(PropertyName = "car_report_position")]
        public int CarReportPosition { get; set; }
        
        [JsonProperty(PropertyName = "priority")]
        public int Priority { get; set; }
    }
}
