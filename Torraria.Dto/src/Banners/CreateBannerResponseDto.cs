/*
 * Result of creating a banner: an errors string and the new banner's Guid. The Guid is nullable
 * and serializes as null when it is not set.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class CreateBannerResponseDto
    {
        [JsonProperty(PropertyName = "errors")]
        public string Errors { get; set; }

        [JsonProperty(PropertyName = "banner_id")]
        public Guid? BannerId { get; set; }
    }
}
