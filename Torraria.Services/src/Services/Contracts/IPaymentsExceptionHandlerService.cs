namespace Torraria.Services.Services.Contracts
{
    /// <summary>
    /// Handles errors of payments and in-app purchases.
    /// </summary>
    public interface IPaymentsExceptionHandlerService : IExceptionHandlerService
    {
    }
}
