using Newtonsoft.Json;

namespace Torraria.Dto.ClickTrack
{
    /// <summary>
    /// Logs one click on an ad banner.
    /// </summary>
    public class AddClickTrackLogRequestDto : FunctionRequestDto
    {
        /// <summary>
        /// The code of the ad impression.
        /// </summary>
        [JsonProperty("code")]
        public string Code { get; set; }

        /// <summary>
        /// A set of string key / value combinations that specify the click track details.
        /// </summary>
        [JsonProperty("parameters")]
        public string Parameters { get; set; }

        /// <summary>
        /// The user agent that was used in the advertisement banner click.
        /// </summary>
        [JsonProperty("user_agent")]
        public string UserAgent { get; set; }
    }
}
