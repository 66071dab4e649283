/*
 * Declares handling an API exception, with failSilently defaulting to false, and two connectivity
 * checks, one of them asynchronous.
 */
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IExceptionHandlerService
    {
        Task HandleApiException(Exception ex, bool failSilently = false);

        Task<bool> AlertIfOffline();

        bool IsConnectedOnline();
    }
}
