/*
 * Declares the upload of an order's front and back images, returning an order request wrapped in a
 * Result.
 */
using System.Threading.Tasks;

using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    public interface IEnvironmentStickerImageService
    {
        Task<Result<OrderEnvironmentStickerRequest>> UploadFrontAndBackImages(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest);
    }
}
