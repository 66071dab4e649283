/*
 * Declares the client that checks environment-sticker eligibility for a licence plate and returns
 * a domain response rather than the API DTO.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Dto.EnvironmentStickers;

namespace Torraria.Services.Clients.Contracts
{
    public interface IEnvironmentStickerClient
    {
        Task<VehicleEligibleForEnvironmentStickerResponse> VehicleEligibleForEnvironmentSticker(string licensePlateNumber);
    }
}
