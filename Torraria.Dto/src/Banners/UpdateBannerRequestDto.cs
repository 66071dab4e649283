/*
 * Update request: every CreateBannerRequestDto field plus the Guid of the banner to change.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.Banners
{
    public class UpdateBannerRequestDto : CreateBannerRequestDto
    {
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; set; }
    }
}
