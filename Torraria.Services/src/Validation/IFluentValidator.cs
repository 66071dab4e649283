/*
 * Extends FluentValidation's IValidator with an async validation call that also takes a method
 * name.
 */
using System.Threading.Tasks;

using FluentValidation;
using FluentValidation.Results;

namespace Torraria.Services.Validation
{
    public interface IFluentValidator<T> : IValidator<T>
    {
        Task<ValidationResult> ValidateAsync(T value, string methodName);
    }
}
