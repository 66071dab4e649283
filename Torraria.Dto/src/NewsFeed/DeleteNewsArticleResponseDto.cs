namespace Torraria.Dto.NewsFeed
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data for deleting a news article
    /// </summary>
    public class DeleteNewsArticleResponseDto
    {
        /// <summary>
        /// A missing field deserializes as false.
        /// </summary>
        [JsonProperty("is_successful")]
        public bool IsSuccessful { get; set; }
    }
}
