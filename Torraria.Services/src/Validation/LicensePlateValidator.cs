/*
 * Validates license plates by delegating to ILicensePlateService. Null fails first; otherwise the
 * plate is formatted and must come back Valid.
 */
using FluentValidation;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Services.Enums;

namespace Torraria.Services.Validation
{
    public class LicensePlateValidator : Validation<string>, ILicensePlateValidator
    {
        private readonly ILicensePlateService _licensePlateService;

        public LicensePlateValidator(ILicensePlateService licensePlateService)
        {
            _licensePlateService = licensePlateService;

            RuleFor(x => x)
                .NotNull()
                .Must(IsValidLicensePlate)
                .WithErrorCode(nameof(LicensePlateValidator));
        }

        /// <summary>
        /// Checks the formatted text rather than the raw input, so the service decides which
        /// spellings normalise to a valid plate. Any validity other than Valid fails.
        /// </summary>
        private bool IsValidLicensePlate(string licensePlate)
        {
            string formattedLicensePlate = _licensePlateService.FormatLicensePlate(licensePlate);
            LicensePlateValidity validity = _licensePlateService.IsValidLicensePlate(formattedLicensePlate);
            return (validity == LicensePlateValidity.Valid);
        }
    }
}
