/*
 * The input for creating a news article, with text, language, version and platform targeting,
 * optional links, badge styling and promotion dates. Most fields carry explicit snake_case keys.
 * After the article is stored it comes back as NewsArticleDto, which adds Id and CreatedDate.
 */
namespace Torraria.Dto.NewsFeed
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds data for creating a news article
    /// </summary>
    public class CreateNewsArticleRequestDto
    {
        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// This is a non-nullable int, so a missing key reads as 0, while the maximum below stays
        /// null when it is not sent.
        /// </summary>
        [JsonProperty("compatibility_version")]
        public int CompatibilityVersion { get; set; }

        [JsonProperty("max_compatibility_version")]
        public int? MaxCompatibilityVersion { get; set; }

        /// <summary>
        /// The platforms are held in a single string, and this class does not parse or split it.
        /// </summary>
        [JsonProperty("compatible_platforms")]
        public string CompatiblePlatforms { get; set; }

        [JsonProperty("request_feedback")]
        public bool RequestFeedback { get; set; }

        [JsonProperty("end_date")]
        public DateTime? EndDate { get; set; }

        [JsonProperty("website_url_text")]
        public string WebsiteUrlText { get; set; }

        [JsonProperty("website_url")]
        public string WebsiteUrl { get; set; }

        [JsonProperty("app_navigation_url")]
        public string AppNavigationUrl { get; set; }

        [JsonProperty("app_navigation_text")]
        public string AppNavigationText { get; set; }

        [JsonProperty("video_url_text")]
        public string VideoUrlText { get; set; }

        [JsonProperty("video_url")]
        public string VideoUrl { get; set; }

        [JsonProperty("image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty("badge_text")]
        public string BadgeText { get; set; }

        /// <summary>
        /// Both colour values are plain strings, and nothing here checks their format.
        /// </summary>
        [JsonProperty("badge_color_rgba")]
        public string BadgeColorRgba { get; set; }

        [JsonProperty("badge_text_color_rgba")]
        public string BadgeTextColorRgba { get; set; }

        /// <summary>
        /// The four promotion properties have no JsonProperty attribute, so their key names depend
        /// on the serializer's contract resolver instead of being fixed in snake_case as they are
        /// in NewsArticleDto.
        /// </summary>
        public DateTime? PromotionStarts { get; set; }

        public DateTime? PromotionEnds { get; set; }

        public string PromotionStartsText { get; set; }

        public string PromotionEndsText { get; set; }
    }
}
