namespace Torraria.Services.Validation
{
    /// <summary>
    /// Validates a licence plate number.
    /// </summary>
    public interface ILicensePlateValidator : IFluentValidator<string>
    {
    }
}
