namespace Torraria.Dto.NewsFeed
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds data for deletion a news article
    /// </summary>
    public class DeleteNewsArticleRequestDto
    {
        /// <summary>
        /// A missing id deserializes as Guid.Empty.
        /// </summary>
        [JsonProperty("news_article_id")]
        public Guid NewsArticleId { get; set; }
    }
}
