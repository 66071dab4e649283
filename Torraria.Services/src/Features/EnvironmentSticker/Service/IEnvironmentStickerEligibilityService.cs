/*
 * Declares the sticker eligibility contract. One call says whether a sticker type needs an
 * eligibility check at all, and the other runs that check for a license plate number.
 */
using System.Threading.Tasks;

using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    public interface IEnvironmentStickerEligibilityService
    {
        bool ShouldCheckIfVehicleIsEligibleForEnvironmentSticker(EnvironmentStickerType environmentStickerType);

        Task<VehicleEligibleForEnvironmentStickerResponse> VehicleEligibleForEnvironmentSticker(
            string licensePlateNumber);
    }
}
