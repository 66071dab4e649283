namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates a Dutch phone number.
    /// </summary>
    public interface IDutchPhoneNumberValidator : IFluentValidator<string>
    {
    }
}
