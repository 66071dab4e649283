/*
 * Declares validation of a sticker order request, returning the FluentValidation result wrapped in
 * a Result.
 */
using System.Threading.Tasks;

using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;

using FluentValidation.Results;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    public interface IEnvironmentStickerValidationService
    {
        Task<Result<ValidationResult>> ValidateOrderEnvironmentStickerRequest(
            OrderEnvironmentStickerRequest request);
    }
}
