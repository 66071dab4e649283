/*
 * Decides whether a sticker type needs a vehicle eligibility lookup and, for a given license
 * plate, runs that lookup through the injected sticker client. The type check is a pure switch
 * with no I/O, while the lookup first guards against a missing plate and then delegates. The two
 * methods share only the client field, and neither calls the other.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Clients.Contracts;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    internal sealed class EnvironmentStickerEligibilityService : IEnvironmentStickerEligibilityService
    {
        private readonly IEnvironmentStickerClient _environmentStickerClient;

        public EnvironmentStickerEligibilityService(IEnvironmentStickerClient environmentStickerClient)
        {
            _environmentStickerClient = environmentStickerClient;
        }

        public bool ShouldCheckIfVehicleIsEligibleForEnvironmentSticker(EnvironmentStickerType environmentStickerType)
        {
            switch (environmentStickerType)
            {
                // NotSupported, Switzerland, Tunnel and the listed mountain passes return false;
                // every enum value not named in these cases falls to default and returns true.
                case EnvironmentStickerType.NotSupported: case EnvironmentStickerType.Switzerland: case EnvironmentStickerType.Tunnel: case EnvironmentStickerType.MountainPassMontGenevre:
                case EnvironmentStickerType.MountainPassArlbergStanton: case EnvironmentStickerType.MountainPassOberalpStrassePasso: case EnvironmentStickerType.MountainPassGrosserStMartinsberg: 
                case EnvironmentStickerType.MountainPassFurkapasstrasse: case EnvironmentStickerType.SimplonPass:
                    return false;
                default:
                    return true;
            }
        }

        public async Task<VehicleEligibleForEnvironmentStickerResponse> VehicleEligibleForEnvironmentSticker(string licensePlateNumber)
        {
            // A null or empty plate never reaches the client; the caller gets a response whose
            // Errors text explains why instead of an exception.
            if (string.IsNullOrEmpty(licensePlateNumber))
            {
                return new VehicleEligibleForEnvironmentStickerResponse()
                {
                    Errors = "LicensePlateNumber is null or empty."
                };
            }

            // The client's response is returned unchanged, whether or not it reports an error.
            return await _environmentStickerClient.VehicleEligibleForEnvironmentSticker(licensePlateNumber).ConfigureAwait(false);
        }
    }
}
