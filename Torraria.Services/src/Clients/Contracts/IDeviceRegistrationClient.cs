/*
 * Declares fetching the device token, with forceFetch defaulting to false.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IDeviceRegistrationClient
    {
        Task<string> GetOrFetchDeviceToken(bool forceFetch = false);
    }
}
