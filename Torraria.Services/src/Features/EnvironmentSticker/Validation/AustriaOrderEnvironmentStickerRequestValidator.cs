/*
 * Validates Austrian environment sticker orders by adding duration and start date rules to the
 * shared order rules that the base class builds from the injected plate, address, phone and email
 * validators. Rules are registered in the constructor, and FluentValidation runs them when the
 * request is validated. CanUseValidator lets a caller ask whether a given sticker type belongs to
 * this validator. The two public predicates are the checks plugged into the rules through Must.
 */
using FluentValidation;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;
using Torraria.Services.Validation;
using System;

namespace Torraria.Services.Features.EnvironmentSticker.Validation
{
    internal sealed class AustriaOrderEnvironmentStickerRequestValidator : OrderEnvironmentStickerRequestBaseValidator, IAustriaOrderEnvironmentStickerRequestValidator
    {
        private readonly IDateTimeService _dateTimeService;
        public AustriaOrderEnvironmentStickerRequestValidator(
            ILicensePlateValidator licensePlateValidator,
            IHouseNumberValidator houseNumberValidator,
            IDutchHouseNumberExtensionValidator dutchHouseNumberExtensionValidator,
            IZipCodeValidator zipCodeValidator,
            IDutchPhoneNumberValidator dutchPhoneNumberValidator,
            IEmailValidator emailValidator,
            IDateTimeService dateTimeService) : base(
                licensePlateValidator,
                houseNumberValidator,
                dutchHouseNumberExtensionValidator,
                zipCodeValidator,
                dutchPhoneNumberValidator,
                emailValidator)
        {
            _dateTimeService = dateTimeService;

            // IsInEnum rejects numeric values that are not defined in the enum, and Must then
            // rejects the defined None value. In FluentValidation, WithMessage applies only to the
            // last validator in the chain, so this custom message is shown only when Must fails;
            // IsInEnum and NotNull failures keep their default messages.
            RuleFor(x => x.AustriaStickerDurationType).IsInEnum().NotNull().Must(AustriaStickerDurationTypeValidator).WithMessage("Please select a valid Austria sticker duration");

            // As with the duration rule, the custom message belongs to the Must check only.
            // Because a default DateTime equals DateTime.MinValue, an unset date is caught by
            // StartDateValidator even when NotNull passes.
            RuleFor(x => x.AustriaStartDate).NotNull().Must(StartDateValidator).WithMessage("Please select a valid start date");
        }

        /// <summary>
        /// True only for the Austrian sticker types listed, the Austrian form's among them; a new
        /// Austrian duration type stays unmatched until it is added here.
        /// </summary>
        public bool CanUseValidator(EnvironmentStickerType environmentStickerType)
        {
            bool IsEqualTo(EnvironmentStickerType type) => environmentStickerType == type;

            return IsEqualTo(EnvironmentStickerType.AustriaPerDay) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerMonth) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerWeek) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerYear) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerTwoDays) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerTenDays) ||
            IsEqualTo(EnvironmentStickerType.AustriaPerTwoMonths) ||
            IsEqualTo(EnvironmentStickerType.AustriaTenDaysMotorVehicle) ||
            IsEqualTo(EnvironmentStickerType.AustriaTwoMonthsMotorVehicle) ||
            IsEqualTo(EnvironmentStickerType.AustriaOneYearMotorVehicle) ||
            IsEqualTo(EnvironmentStickerType.AustriaTenDaysElectric) ||
            IsEqualTo(EnvironmentStickerType.AustriaTwoMonthsElectric) ||
            IsEqualTo(EnvironmentStickerType.AustriaOneYearElectric) ||
            IsEqualTo(EnvironmentStickerType.AustriaAnnullierung);
        }

        /// <summary>
        /// Only None is rejected here; out-of-range numbers are left to the IsInEnum rule
        /// registered before it.
        /// </summary>
        public bool AustriaStickerDurationTypeValidator(EnvironmentStickerAustriaStickerDurationType environmentStickerAustriaStickerDurationType) =>
            environmentStickerAustriaStickerDurationType != EnvironmentStickerAustriaStickerDurationType.None;

        public bool StartDateValidator(DateTime? startDate)
        {
            try
            {
                // When startDate has no value, HasValue short-circuits the expression to false.
                // The comparisons with MinValue and MaxValue are lifted nullable comparisons, so
                // for example 0001-01-01 00:00 fails and any ordinary date passes; no future or
                // past bound is applied.
                return startDate.HasValue && startDate != DateTime.MinValue && startDate != DateTime.MaxValue;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
