/*
 * Promotion list result with both an IsSuccess flag and an errors string. The list has no
 * initializer, so it stays null unless it is set or deserialized.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Bundles
{
    public class GetBundlePromotionsResponseDto
    {
        [JsonProperty(PropertyName = "errors")]
        public string Errors { get; set; }

        [JsonProperty(PropertyName = "is_success")]
        public bool IsSuccess { get; set; }

        [JsonProperty(PropertyName = "bundle_promotions")]
        public List<BundlePromotionDto> BundlePromotions { get; set; }
    }
}
