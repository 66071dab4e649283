namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates a Dutch zip code.
    /// </summary>
    public interface IZipCodeValidator : IFluentValidator<string>
    {
    }
}
