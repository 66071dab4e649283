/*
 * Declares getting the device token, with forceFetch defaulting to false, and reading its
 * registration date.
 */
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IDeviceTokenService
    {
        Task<string> GetOrFetchDeviceToken(bool forceFetch = false);

        Task<DateTime> GetDeviceTokenRegistrationDate();
    }
}
