/*
 * Banner list result with an errors string. Banners has no initializer, so it stays null unless it
 * is assigned or present in the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class GetBannersResponseDto
    {
        [JsonProperty(PropertyName = "errors")]
        public string Errors { get; set; }

        [JsonProperty(PropertyName = "banners")]
        public List<BannerDto> Banners { get; set; }
    }
}
