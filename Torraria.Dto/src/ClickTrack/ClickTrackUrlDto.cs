/*
 * One code and URL pair, the element type of the GetClickTrackUrlsResponseDto list.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.ClickTrack
{
    public class ClickTrackUrlDto
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
