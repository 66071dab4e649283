/*
 * A stored news article as returned to callers. It mirrors the fields of
 * CreateNewsArticleRequestDto and adds the Id and CreatedDate that exist only once the article is
 * stored.
 */
namespace Torraria.Dto.NewsFeed
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data for getting news articles
    /// </summary>
    public class NewsArticleDto
    {
        /// <summary>
        /// The request DTO has no Id field, so this value comes only from the stored article.
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        [JsonProperty("request_feedback")]
        public bool RequestFeedback { get; set; }

        /// <summary>
        /// CreatedDate is non-nullable, while EndDate and the promotion dates are DateTime?, which
        /// lets an article have no end and no promotion window.
        /// </summary>
        [JsonProperty("created_date")]
        public DateTime CreatedDate { get; set; }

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

        [JsonProperty("badge_color_rgba")]
        public string BadgeColorRgba { get; set; }

        [JsonProperty("badge_text_color_rgba")]
        public string BadgeTextColorRgba { get; set; }

        /// <summary>
        /// Unlike the create request, these four promotion fields have fixed snake_case keys.
        /// </summary>
        [JsonProperty("promotion_starts")]
        public DateTime? PromotionStarts { get; set; }

        [JsonProperty("promotion_ends")]
        public DateTime? PromotionEnds { get; set; }

        [JsonProperty("promotion_starts_text")]
        public string PromotionStartsText { get; set; }

        [JsonProperty("promotion_ends_text")]
        public string PromotionEndsText { get; set; }
    }
}
