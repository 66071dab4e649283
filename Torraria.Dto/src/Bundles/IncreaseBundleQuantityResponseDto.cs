/*
 * Result of raising a bundle quantity: a success flag that defaults to false, plus an errors
 * string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Bundles
{
    public class IncreaseBundleQuantityResponseDto
    {
        [JsonProperty(PropertyName = "errors")]
        public string Errors { get; set; }

        [JsonProperty(PropertyName = "is_success")]
        public bool IsSuccess { get; set; }
    }
}
