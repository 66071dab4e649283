/*
 * Filters for fetching banners: a language, a platform name, and an optional integer compatibility
 * version of the same kind as BannerDto's version bounds.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class GetBannersRequestDto
    {
        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        [JsonProperty(PropertyName = "compatibility_version")]
        public int? CompatibilityVersion { get; set; }

        [JsonProperty(PropertyName = "platform")]
        public string Platform { get; set; }
    }
}
