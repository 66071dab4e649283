namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates a Dutch house number extension.
    /// </summary>
    public interface IDutchHouseNumberExtensionValidator : IFluentValidator<string>
    {
    }
}
