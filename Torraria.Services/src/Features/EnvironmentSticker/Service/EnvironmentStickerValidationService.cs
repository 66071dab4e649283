/*
 * Picks the validator for an order's sticker type and runs it. The first registered validator
 * whose CanUseValidator accepts the type is used, so list order decides between validators that
 * accept the same type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;
using FluentValidation.Results;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    internal sealed class EnvironmentStickerValidationService : IEnvironmentStickerValidationService
    {
        private readonly IList<IOrderEnvironmentStickerRequestTypeValidator> _validators;

        public EnvironmentStickerValidationService(IList<IOrderEnvironmentStickerRequestTypeValidator> validators)
        {
            _validators = validators;
        }

        public async Task<Result<ValidationResult>> ValidateOrderEnvironmentStickerRequest(OrderEnvironmentStickerRequest request)
        {
            // For example, a Switzerland order selects the Swiss validator, which accepts only
            // that type.
            var validator = _validators.FirstOrDefault(x => x.CanUseValidator(request.StickerType));

            if (validator == null)
            {
                // With no matching validator the result is a failure naming the type, with no
                // ValidationResult.
                return Result.Fail<ValidationResult>($"No validator found for sticker type: {request.StickerType}");
            }
            
            // Rule failures come back inside an Ok result; only a missing validator produces a
            // failed Result.
            ValidationResult validationResult = await validator.ValidateAsync(request).ConfigureAwait(false);
            return Result.Ok(validationResult);
        }
    }
}
