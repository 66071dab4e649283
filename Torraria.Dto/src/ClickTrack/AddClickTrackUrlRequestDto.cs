/*
 * Request pairing a code with a URL, on top of the FunctionRequestDto members.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.ClickTrack
{
    public class AddClickTrackUrlRequestDto : FunctionRequestDto
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
