/*
 * Update result carrying only an errors string, with no id and no success flag.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class UpdateBannerResponseDto 
    {
        [JsonProperty(PropertyName = "errors")]
        public string Errors { get; set; }
    }
}
