/*
 * Requires a house number that int.TryParse accepts: '12' passes and '12a' fails. The error code
 * is set only on that parse rule.
 */
using FluentValidation;

namespace Torraria.Services.Validation
{
    public class HouseNumberValidator : Validation<string>, IHouseNumberValidator
    {
        public HouseNumberValidator()
        {
            RuleFor(x => x)
                .NotNull()
                .NotEmpty()
                .Must(x => int.TryParse(x, out int number))
                .WithErrorCode(nameof(HouseNumberValidator));
        }
    }
}
