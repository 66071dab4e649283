/*
 * Resets and reloads user data across the app. RefreshAllUserData empties the general cache, then
 * clears image caches and re-runs initialization in parallel. Initialization sets the analytics
 * user id and has every resolved IUserDataCommandListener reload its data. DeleteAllCachedData
 * also removes the stored user and device tokens and the preferences before refreshing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross;

namespace Torraria.Services.Services
{
    public class UserDataService : IUserDataService
    {
        private readonly IApiExceptionHandlerService _apiExceptionHandlerService;
        private readonly ICache _cache;
        private readonly ISecureCache _secureCache;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IImageCache _imageCache;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Stays null until InitializeUserData first resolves it from the MvvmCross container;
        /// after that it is reused.
        /// </summary>
        private IEnumerable<IUserDataCommandListener> _userDataCommandListeners;

        public UserDataService(IApiExceptionHandlerService apiExceptionHandlerService,
            ICache cache, ISecureCache secureCache, IPreferencesCache preferencesCache, IImageCache imageCache, IAnalyticsService analyticsService)
        {
            _apiExceptionHandlerService = apiExceptionHandlerService;
            _cache = cache;
            _secureCache = secureCache;
            _preferencesCache = preferencesCache;
            _imageCache = imageCache;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// When offline, the method returns AlertIfOffline's result unless failSilently is true, in
        /// which case it returns false. When online, the cache is emptied before the parallel work
        /// starts, so listeners hit the client instead of stale entries. Any exception returns
        /// false.
        /// </summary>
        public async Task<bool> RefreshAllUserData(bool failSilently = false)
        {
            if (!_apiExceptionHandlerService.IsConnectedOnline())
            {
                if (!failSilently)
                {
                    return await _apiExceptionHandlerService.AlertIfOffline().ConfigureAwait(false);
                }

                return false;
            }

            try
            {
                _cache.RemoveAll();

                bool[] tasksPassed = await Task.WhenAll(
                    RemoveThirdPartyCaching(),
                    InitializeUserData(failSilently)
                    ).ConfigureAwait(false);
                // True only when every task returned true. For example, image clearing returning
                // true and initialization returning false gives false.
                return !tasksPassed.Any(passed => !passed);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true after clearing, so it fits the bool array awaited with initialization. An
        /// exception from the clear reaches RefreshAllUserData's catch instead.
        /// </summary>
        private async Task<bool> RemoveThirdPartyCaching()
        {
            await _imageCache.ClearAllImageCaching().ConfigureAwait(false);
            return true;
        }

        public async Task<bool> InitializeUserData(bool failSilently = false)
        {
            try
            {
                await _analyticsService.SetUserId().ConfigureAwait(false);

                // An already resolved field short-circuits the lookup. If the container has no
                // listeners, this step is skipped and the method still returns true.
                if (_userDataCommandListeners != null || Mvx.IoCProvider.TryResolve(out _userDataCommandListeners))
                {
                    // All listeners run concurrently. An exception from any of them lands in the
                    // catch and makes the whole call return false.
                    await Task.WhenAll(_userDataCommandListeners.Select(x => x.InitializeData())).ConfigureAwait(false);
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Tokens and preferences are removed before the refresh. The refresh runs with
        /// failSilently false, so an offline device gets the alert. Its result is discarded.
        /// </summary>
        public async Task DeleteAllCachedData()
        {
            _secureCache.Remove(Settings.Config.TorrariaUserTokenCacheKey);
            _secureCache.Remove(Settings.Config.DeviceInfoTokenCacheKey);
            _preferencesCache.RemoveAll();
            await RefreshAllUserData().ConfigureAwait(false);
        }
    }
}
