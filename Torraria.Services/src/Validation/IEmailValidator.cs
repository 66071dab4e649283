namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates an email address.
    /// </summary>
    public interface IEmailValidator : IFluentValidator<string>
    {
    }
}
