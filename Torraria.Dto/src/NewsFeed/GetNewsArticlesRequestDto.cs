namespace Torraria.Dto.NewsFeed
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds request data for getting news article
    /// </summary>
    public class GetNewsArticlesRequestDto
    {
        /// <summary>
        /// A missing version deserializes as 0.
        /// </summary>
        [JsonProperty("compatibility_version")]
        public int CompatibilityVersion { get; set; }

        [JsonProperty("language")]
        public string Language { get; set; }

        /// <summary>
        /// Null when the request omits it.
        /// </summary>
        [JsonProperty("platform")]
        public string Platform { get; set; }
    }
}
