/*
 * Validates Swiss sticker orders with exactly the base rule set and accepts only the Switzerland
 * sticker type. The constructor forwards its validators unchanged to the base class and adds no
 * rules of its own, so every check defined there applies as written.
 */
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    internal sealed class SwissOrderEnvironmentStickerRequestValidator : OrderEnvironmentStickerRequestBaseValidator, ISwissOrderEnvironmentStickerRequestValidator
    {
        public SwissOrderEnvironmentStickerRequestValidator(ILicensePlateValidator licensePlateValidator, 
            IHouseNumberValidator houseNumberValidator, 
            IDutchHouseNumberExtensionValidator dutchHouseNumberExtensionValidator,
            IZipCodeValidator zipCodeValidator,
            IDutchPhoneNumberValidator dutchPhoneNumberValidator,
            IEmailValidator emailValidator) : base(licensePlateValidator, 
            houseNumberValidator, 
            dutchHouseNumberExtensionValidator, 
            zipCodeValidator,
            dutchPhoneNumberValidator,
            emailValidator)
        {
        }

        /// <summary>
        /// A caller that picks validators by this method, as the validation service does, will
        /// choose this one only for Switzerland; every other type, including NotSupported, needs
        /// another validator.
        /// </summary>
        public bool CanUseValidator(EnvironmentStickerType environmentStickerType)
        {
            return environmentStickerType == EnvironmentStickerType.Switzerland;
        }
    }
}
