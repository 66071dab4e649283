/*
 * Declares the client that submits an environment sticker order and returns the outcome in a
 * Result.
 */
using System.Threading.Tasks;


using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;

namespace Torraria.Services.Features.EnvironmentSticker.Client
{
    public interface IEnvironmentStickerClient
    {
        Task<Result<OrderEnvironmentStickerResponse>> OrderEnvironmentSticker(OrderEnvironmentStickerRequest request);
    }
}
