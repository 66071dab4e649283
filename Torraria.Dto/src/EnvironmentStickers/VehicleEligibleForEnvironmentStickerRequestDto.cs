/*
 * Request naming the license plate to check for environment sticker eligibility.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.EnvironmentStickers
{
    public class VehicleEligibleForEnvironmentStickerRequestDto : FunctionRequestDto
    {
        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }
    }
}
