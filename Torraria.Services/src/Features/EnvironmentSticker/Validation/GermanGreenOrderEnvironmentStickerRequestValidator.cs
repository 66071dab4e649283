/*
 * Validates German green sticker orders using only the shared rules from the base class. The
 * constructor adds nothing beyond passing the injected validators to the base.
 */
using FluentValidation;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    internal sealed class GermanGreenOrderEnvironmentStickerRequestValidator : OrderEnvironmentStickerRequestBaseValidator, IGermanGreenOrderEnvironmentStickerRequestValidator
    {
        public GermanGreenOrderEnvironmentStickerRequestValidator(
            ILicensePlateValidator licensePlateValidator,
            IHouseNumberValidator houseNumberValidator,
            IDutchHouseNumberExtensionValidator dutchHouseNumberExtensionValidator,
            IZipCodeValidator zipCodeValidator,
            IDutchPhoneNumberValidator dutchPhoneNumberValidator,
            IEmailValidator emailValidator) : base(
                licensePlateValidator,
                houseNumberValidator,
                dutchHouseNumberExtensionValidator,
                zipCodeValidator,
                dutchPhoneNumberValidator,
                emailValidator)
        {
        }

        /// <summary>
        /// An exact enum comparison, so this validator claims no sticker type other than
        /// GermanGreen.
        /// </summary>
        public bool CanUseValidator(EnvironmentStickerType environmentStickerType) =>
            environmentStickerType == EnvironmentStickerType.GermanGreen;
    }
}
