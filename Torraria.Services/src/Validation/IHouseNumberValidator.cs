namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates a house number.
    /// </summary>
    public interface IHouseNumberValidator : IFluentValidator<string>
    {
    }
}
