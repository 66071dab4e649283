/*
 * Declares the Refit call that asks whether a vehicle qualifies for an environment sticker.
 */
using System.Threading.Tasks;
using Torraria.Dto.EnvironmentStickers;
using Refit;

namespace Torraria.Services.APIs.EnvironmentStickerApi
{
    public interface IEnvironmentStickerApi
    {
        /// <summary>
        /// The key goes out as the "code" query parameter and the request DTO as the POST body.
        /// </summary>
        [Post("/VehicleEligibleForEnvironmentSticker")]
        Task<VehicleEligibleForEnvironmentStickerResponseDto> VehicleEligibleForEnvironmentSticker([AliasAs("code")] string vehicleEligibleForEnvironmentStickerFunctionKey, [Body] VehicleEligibleForEnvironmentStickerRequestDto vehicleEligibleForEnvironmentStickerRequestDto);
    }
}
