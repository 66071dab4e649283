/*
 * Declares a FluentValidation validator for sticker orders. CanUseValidator lets a caller pick the
 * validator that matches a given EnvironmentStickerType.
 */
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.EnvironmentSticker.Validation.Contract
{
    public interface IOrderEnvironmentStickerRequestTypeValidator : IFluentValidator<OrderEnvironmentStickerRequest>
    {
        bool CanUseValidator(EnvironmentStickerType environmentStickerType);
    }
}
