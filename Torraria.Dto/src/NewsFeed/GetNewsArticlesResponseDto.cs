/*
 * The result of a news article query: a success flag, an error string and the matching articles.
 */
namespace Torraria.Dto.NewsFeed
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data for getting news articles
    /// </summary>
    public class GetNewsArticlesResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_successful")]
        public bool IsSuccessful { get; set; }

        /// <summary>
        /// The list is a concrete List and is null when the key is missing.
        /// </summary>
        [JsonProperty("news_articles")]
        public List<NewsArticleDto> NewsArticles { get; set; }
    }
}
