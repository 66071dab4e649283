/*
 * Accepts non-null Dutch phone numbers: 0, +31 or 0031, then nine digits starting with 1 to 9,
 * e.g. 0612345678 or +31 6 12345678, with optional separators.
 */
using FluentValidation;
namespace Torraria.Services.Validation
{
    public class DutchPhoneNumberValidator : Validation<string>, IDutchPhoneNumberValidator
    {
        public DutchPhoneNumberValidator()
        {
            RuleFor(x => x)
                .NotNull()
                .Matches(@"^((\+|00(\s|\s?\-\s?)?)31(\s|\s?\-\s?)?(\(0\)[\-\s]?)?|0)[1-9]((\s|\s?\-\s?)?[0-9])((\s|\s?-\s?)?[0-9])((\s|\s?-\s?)?[0-9])\s?[0-9]\s?[0-9]\s?[0-9]\s?[0-9]\s?[0-9]$")
                .WithErrorCode(nameof(DutchPhoneNumberValidator));
        }
    }
}
