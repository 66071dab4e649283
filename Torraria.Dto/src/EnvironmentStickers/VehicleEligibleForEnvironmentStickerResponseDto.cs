/*
 * Response with a single is_eligible flag, false when the key is missing.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.EnvironmentStickers
{
    public class VehicleEligibleForEnvironmentStickerResponseDto : FunctionResponseDto
    {
        [JsonProperty("is_eligible")]
        public bool IsEligible { get; set; }
    }
}
