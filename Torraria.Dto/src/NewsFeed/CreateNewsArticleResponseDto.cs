namespace Torraria.Dto.NewsFeed
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data for creating a news article
    /// </summary>
    public class CreateNewsArticleResponseDto
    {
        /// <summary>
        /// A single string; null when absent.
        /// </summary>
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_successful")]
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// Null when absent, so check IsSuccessful before use.
        /// </summary>
        [JsonProperty("stored_news_article")]
        public NewsArticleDto StoredNewsArticle { get; set; }
    }
}
