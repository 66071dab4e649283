/*
 * Supplies the device auth token. It reads the token from the secure cache when one is present,
 * and otherwise registers the device with the API and caches the token that comes back. A
 * semaphore lets one caller through at a time, so concurrent callers wait and then find the token
 * that the first caller cached instead of registering again. The base client is built without a
 * headers service, so registration requests carry an empty header set.
 */
using System;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto;
using Torraria.Dto.DeviceRegistration;
using Torraria.Services.APIs;
using Torraria.Services.APIs.DeviceApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Xablu.WebApiClient;
using Xamarin.Essentials;

namespace Torraria.Services.Clients
{
    class DeviceRegistrationClient : ApiClient<IDeviceApi>, IDeviceRegistrationClient
    {
        private readonly ISecureCache _secureCache;
        private readonly IAppPlatform _appPlatform;
        /// <summary>
        /// Initial and maximum count of 1 make it an async lock around the whole fetch.
        /// </summary>
        private readonly SemaphoreSlim _semaphoreSlim;

        public DeviceRegistrationClient(IApiExceptionHandlerService exceptionHandlerService, IMvxLog mvxLog,
            IConnectivityService connectivityService,
            ISecureCache secureCache, IAppPlatform appPlatform)
            : base(exceptionHandlerService, null, connectivityService, mvxLog)
        {
            _secureCache = secureCache;
            _appPlatform = appPlatform;

            _semaphoreSlim = new SemaphoreSlim(1, 1);
        }

        public async Task<string> GetOrFetchDeviceToken(bool forceFetch = false)
        {
            // Waiting before the cache read lets a second caller see a token written by the first.
            await _semaphoreSlim.WaitAsync().ConfigureAwait(false);

            try
            {
                // forceFetch skips the cache and always registers anew, overwriting the stored
                // token on success.
                if (!forceFetch)
                {
                    var deviceInfoToken = await _secureCache.Get(Config.DeviceInfoTokenCacheKey).ConfigureAwait(false);

                    if (!string.IsNullOrEmpty(deviceInfoToken))
                    {
                        return deviceInfoToken;
                    }
                }

                var deviceInfoDto = new DeviceInfoDto
                {
                    Os = DeviceInfo.Platform.ToString(),
                    OsVersion = DeviceInfo.VersionString,
                    App = Config.ApplicationIdentifier,
                    AppVersion = _appPlatform.Version,
                    Manufacturer = DeviceInfo.Platform.ToString(),
                    Edition = DeviceInfo.Model,
                    Tablet = DeviceInfo.Idiom == DeviceIdiom.Tablet
                };
                
                // Uses a shorter 5 second timeout and retries on any exception, unlike the default
                // predicate, which stops on a detailed error message.
                var deviceRegistrationResponse = await Call(
                         api => api.RegisterDevice(Config.RegisterDeviceFunctionKey, deviceInfoDto), 
                         timeout: 5,
                         shouldRetry: _ => true)
                    .ConfigureAwait(false);

                if (!string.IsNullOrEmpty(deviceRegistrationResponse?.AuthToken))
                {
                    // The creation time is stored in UTC before the token itself.
                    await _secureCache.Insert(Config.DeviceTokenCreatedDateCacheKey, DateTime.UtcNow.ToString()).ConfigureAwait(false);
                    await _secureCache.Insert(Config.DeviceInfoTokenCacheKey, deviceRegistrationResponse.AuthToken).ConfigureAwait(false);

                    return deviceRegistrationResponse.AuthToken;
                }

                // An empty string, not null, signals failure; nothing is cached, so the next call
                // tries registration again.
                return string.Empty;
            }
            finally
            {
                // Released in finally so that an exception from the cache or the call cannot leave
                // later callers blocked.
                _semaphoreSlim.Release();
            }
        }
    }
}
