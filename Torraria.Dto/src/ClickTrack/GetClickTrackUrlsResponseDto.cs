/*
 * Response listing ClickTrackUrlDto pairs; with no initializer the list stays null when the key is
 * absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Torraria.Dto.ClickTrack
{
    public class GetClickTrackUrlsResponseDto : FunctionResponseDto
    {
        [JsonProperty("click_track_urls")]
        public List<ClickTrackUrlDto> ClickTrackUrls { get; set; }
    }
}
