/*
 * Defines the FluentValidation rules shared by sticker order validators: license plate, names,
 * address, contact details, and the sticker and platform selections. The constructor registers
 * every rule, attaching the injected validators for house number, extension, zip code, phone and
 * email and using the public constants as length limits. Subclasses get the full rule set simply
 * by calling this constructor.
 */
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Validation;
using FluentValidation;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    internal class OrderEnvironmentStickerRequestBaseValidator : Validation<OrderEnvironmentStickerRequest>
    {
        /// <summary>
        /// Length bounds are inclusive: a first name of 1 to 50 characters passes, while an empty
        /// name or one of 51 characters fails.
        /// </summary>
        public const int MinimumNameLength = 1;
        public const int MaximumNameLength = 50;
        public const int MinimumStreetNameLength = 3;
        public const int MaximumStreetNameLength = 80;
        public const int MinimumCityLength = 2;
        public const int MaximumCityLength = 50;

        /// <summary>
        /// Kept as a field because the plate check runs at validation time through
        /// StickerLicensePlateValidator; the other injected validators are only attached to rules
        /// in the constructor.
        /// </summary>
        private readonly ILicensePlateValidator _licensePlateValidator;

        public OrderEnvironmentStickerRequestBaseValidator(
            ILicensePlateValidator licensePlateValidator,
            IHouseNumberValidator houseNumberValidator,
            IDutchHouseNumberExtensionValidator dutchHouseNumberExtensionValidator,
            IZipCodeValidator zipCodeValidator,
            IDutchPhoneNumberValidator dutchPhoneNumberValidator,
            IEmailValidator emailValidator)
        {
            _licensePlateValidator = licensePlateValidator;

            // This rule is on the whole request; it calls StickerLicensePlateValidator, which
            // passes the plate to ValidateLicensePlate.
            RuleFor(x => x).Must(StickerLicensePlateValidator).WithErrorCode("StickerLicensePlateValidator");
            RuleFor(x => x.FirstName).NotNull().Length(MinimumNameLength, MaximumNameLength);
            RuleFor(x => x.LastName).NotNull().Length(MinimumNameLength, MaximumNameLength);
            RuleFor(x => x.StreetName).NotNull().Length(MinimumStreetNameLength, MaximumStreetNameLength);
            RuleFor(x => x.HouseNumber).NotNull().SetValidator(houseNumberValidator);
            // Unlike the other address fields, the extension has no NotNull rule and only goes
            // through its own validator.
            RuleFor(x => x.HouseNumberExtension).SetValidator(dutchHouseNumberExtensionValidator);
            RuleFor(x => x.ZipCode).NotNull().SetValidator(zipCodeValidator);
            RuleFor(x => x.City).NotNull().Length(MinimumCityLength, MaximumCityLength);
            RuleFor(x => x.PhoneNumber).NotNull().SetValidator(dutchPhoneNumberValidator);
            RuleFor(x => x.Email).NotNull().SetValidator(emailValidator);
            // IsInEnum rejects values outside the enum, and the Must rule also rejects the
            // NotSupported member, which yields the "Please select a country" message.
            RuleFor(x => x.StickerType).NotNull().IsInEnum().Must(StickerTypeValidator).WithErrorCode("StickerTypeValidator").WithMessage("Please select a country");
            // Works like the sticker type rule: out-of-range values and NotSupported both fail,
            // the latter with "Please select a platform".
            RuleFor(x => x.PlatformType).NotNull().IsInEnum().Must(PlatformValidator).WithErrorCode("PlatformValidator").WithMessage("Please select a platform");
        }

        protected bool ValidateLicensePlate(string licensePlateNumber)
        {
            // A null or empty plate fails here without calling the plate validator.
            return !string.IsNullOrEmpty(licensePlateNumber) && _licensePlateValidator.Validate(licensePlateNumber).IsValid;
        }

        public bool StickerTypeValidator(EnvironmentStickerType type)
        {
            return type != EnvironmentStickerType.NotSupported;
        }

        public static bool PlatformValidator(EnvironmentStickerPlatformType platform)
        {
            return platform != EnvironmentStickerPlatformType.NotSupported;
        }

        public bool StickerLicensePlateValidator(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            return ValidateLicensePlate(orderEnvironmentStickerRequest.LicensePlateNumber);
        }
    }
}
