/*
 * Validates an optional house number extension of up to six letters, digits or spaces.
 */
using FluentValidation;

namespace Torraria.Services.Validation
{
    public class DutchHouseNumberExtensionValidator : Validation<string>, IDutchHouseNumberExtensionValidator
    {
        public const int MinimumLength = 1;
        public const int MaximumLength = 6;

        public DutchHouseNumberExtensionValidator()
        {
            // When covers only the Length rule before it. Matches still runs, but its pattern
            // accepts an empty string. Example: 'bis' passes, while '1-A' fails on the hyphen.
            RuleFor(x => x)
                .Length(MinimumLength, MaximumLength)
                .When(
                    x => !string.IsNullOrEmpty(x),
                    ApplyConditionTo.AllValidators)
                .Matches(@"^([a-zA-Z 0-9]*)$")
                .WithErrorCode(nameof(DutchHouseNumberExtensionValidator));
        }
    }
}
