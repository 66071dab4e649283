/*
 * Reports whether a FluentValidation result holds any error whose PropertyName exactly equals the
 * given name, case-sensitively.
 */
using System.Linq;
using FluentValidation.Results;

namespace Torraria.Services.Extensions
{
    public static class ValidationResultExtensions
    {
        public static bool HasErrorFor(this ValidationResult validationResult, string propertyName)
        {
            return validationResult.Errors.Any(x => x.PropertyName == propertyName);
        }
    }
}
