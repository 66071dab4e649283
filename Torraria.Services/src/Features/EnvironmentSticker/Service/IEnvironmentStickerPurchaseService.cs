/*
 * Declares placing an environment sticker order, returning a FluentValidation result inside a
 * Result.
 */
using System.Threading.Tasks;

using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;

using FluentValidation.Results;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    public interface IEnvironmentStickerPurchaseService
    {
        Task<Result<ValidationResult>> Order(OrderEnvironmentStickerRequest request);
    }
}
