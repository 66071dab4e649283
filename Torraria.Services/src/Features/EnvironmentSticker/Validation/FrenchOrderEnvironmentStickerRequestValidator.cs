/*
 * Validates French sticker orders. It keeps the shared order rules from the base class and also
 * requires both registration certificate paths and a chassis number, whose format is checked by
 * the injected chassis number validator. CanUseValidator ties this validator to a single sticker
 * type.
 */
using FluentValidation;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Features.Common.Validators.ChassisNumber;
using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    internal sealed class FrenchOrderEnvironmentStickerRequestValidator : OrderEnvironmentStickerRequestBaseValidator, IFrenchOrderEnvironmentStickerRequestValidator
    {
        public FrenchOrderEnvironmentStickerRequestValidator(
            ILicensePlateValidator licensePlateValidator,
            IHouseNumberValidator houseNumberValidator,
            IDutchHouseNumberExtensionValidator dutchHouseNumberExtensionValidator,
            IZipCodeValidator zipCodeValidator,
            IDutchPhoneNumberValidator dutchPhoneNumberValidator,
            IEmailValidator emailValidator,
            IChassisNumberValidator chassisNumberValidator) : base(
                licensePlateValidator,
                houseNumberValidator,
                dutchHouseNumberExtensionValidator,
                zipCodeValidator,
                dutchPhoneNumberValidator,
                emailValidator)
        {
            // NotEmpty also rejects empty values, and for strings it rejects whitespace-only text,
            // so NotNull alone would let an empty path through.
            RuleFor(x => x.FrontRegistrationCertificatePath).NotNull().NotEmpty();

            RuleFor(x => x.BackRegistrationCertificatePath).NotNull().NotEmpty();

            // NotNull reports a missing chassis number on its own. SetValidator hands a present
            // value to the chassis number validator, so its format rules live outside this class.
            RuleFor(x => x.ChassisNumber).NotNull().SetValidator(chassisNumberValidator);
        }

        /// <summary>
        /// Matches only FrenchCritAir2, the French sticker's type; no other sticker type is accepted.
        /// </summary>
        public bool CanUseValidator(EnvironmentStickerType environmentStickerType)
        {
            bool IsEqualTo(EnvironmentStickerType type) => environmentStickerType == type;

            return IsEqualTo(EnvironmentStickerType.FrenchCritAir2);
        }
    }
}
