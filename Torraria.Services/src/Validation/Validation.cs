/*
 * Base for the string validators here. It adds an IFluentValidator overload of ValidateAsync that
 * forwards to AbstractValidator's ValidateAsync and returns its result unchanged.
 */
using FluentValidation;
using FluentValidation.Results;
using System.Threading.Tasks;

namespace Torraria.Services.Validation
{
    public class Validation<T> : AbstractValidator<T>, IFluentValidator<T> where T : class
    {
        public async Task<ValidationResult> ValidateAsync(T value, string methodName)
        {
            ValidationResult result = await this.ValidateAsync(value).ConfigureAwait(false);
            return result;
        }
    }
}
