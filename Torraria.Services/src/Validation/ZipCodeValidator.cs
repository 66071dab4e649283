/*
 * Validates Dutch postcodes: four digits without a leading zero, an optional space, then two
 * letters, with the lowercase pairs sa, sd and ss excluded, e.g. '1234 AB'.
 */
using FluentValidation;

namespace Torraria.Services.Validation
{
    public class ZipCodeValidator : Validation<string>, IZipCodeValidator
    {
        public ZipCodeValidator()
        {
            RuleFor(x => x)
                .NotNull()
                .NotEmpty()
                .Matches(@"^[1-9][0-9]{3} ?(?!sa|sd|ss)[a-z|A-Z]{2}$")
                .WithErrorCode(nameof(ZipCodeValidator));
        }
    }
}
