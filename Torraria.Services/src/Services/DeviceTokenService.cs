using System;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using static Torraria.Settings.Config;

namespace Torraria.Services.Services
{
    public class DeviceTokenService : IDeviceTokenService
    {
        private readonly IDeviceRegistrationClient _deviceRegistrationClient;

        private readonly ISecureCache _secureCache;

        public DeviceTokenService(IDeviceRegistrationClient deviceRegistrationClient, ISecureCache secureCache)
        {
            _deviceRegistrationClient = deviceRegistrationClient;
            _secureCache = secureCache;
        }

        public async Task<DateTime> GetDeviceTokenRegistrationDate()
        {
            try
            {
                string dateString = await _secureCache.Get(DeviceTokenCreatedDateCacheKey).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(dateString))
                {
                    // A string that does not parse gives DateTime.MinValue, and that value is
                    // returned without being replaced.
                    DateTime.TryParse(dateString, out var date);
                    return date;
                }
            }
            catch (Exception)
            {
                // A read error leaves any stored date in place and returns the current UTC time.
                return DateTime.UtcNow;
            }

            // With no stored date, the current UTC time is stored and returned;
            // if storing fails, later calls return a fresh time each time.
            var newDate = DateTime.UtcNow;
            try
            {
                // Written with the current culture's default format and read back with TryParse,
                // so the date only round-trips under the same culture.
                await _secureCache.Insert(DeviceTokenCreatedDateCacheKey, newDate.ToString()).ConfigureAwait(false);
            }
            catch (Exception)
            {

            }

            return newDate;
        }

        public Task<string> GetOrFetchDeviceToken(bool forceFetch = false)
        {
            return _deviceRegistrationClient.GetOrFetchDeviceToken(forceFetch);
        }
    }
}
