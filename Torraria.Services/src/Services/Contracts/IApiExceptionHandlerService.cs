namespace Torraria.Services.Services.Contracts
{
    /// <summary>
    /// Handles errors of the backend API calls.
    /// </summary>
    public interface IApiExceptionHandlerService : IExceptionHandlerService
    {
    }
}
