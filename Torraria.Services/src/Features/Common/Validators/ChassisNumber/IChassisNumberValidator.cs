using Torraria.Services.Validation;

namespace Torraria.Services.Features.Common.Validators.ChassisNumber
{
    /// <summary>
    /// Validates a chassis number (VIN).
    /// </summary>
    public interface IChassisNumberValidator : IFluentValidator<string>
    {
    }
}
