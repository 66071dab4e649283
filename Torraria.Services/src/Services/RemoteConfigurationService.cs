/*
 * Wraps the platform remote configuration with a freshness check stored in preferences. When the
 * stored timestamp is older than the configured number of hours, the config is reset, the
 * timestamp is set to now, and fetch-and-activate runs for at most about 4 seconds. Reads trigger
 * that fetch first when the data is stale.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class RemoteConfigurationService : IRemoteConfigurationService
    {
        private readonly IRemoteConfigurationPlatformService _remoteConfigurationPlatformService;
        private readonly IPreferencesCache _preferencesCache;

        public RemoteConfigurationService(IRemoteConfigurationPlatformService remoteConfigurationPlatformService, IPreferencesCache preferencesCache)
        {
            _remoteConfigurationPlatformService = remoteConfigurationPlatformService;
            _preferencesCache = preferencesCache;
        }

        public async Task FetchAndActivateAsync()
        {
            if (ShouldRefreshRemoteConfigCache())
            {
                ResetRemoteConfig();
            }

            // WhenAny returns after 4000 ms even if the fetch is still running. The fetch task is
            // not cancelled, and its exceptions are not observed here.
            var timeoutTask = Task.Run(async () => await Task.Delay(4000).ConfigureAwait(false));
            var activatefirebaseTask = Task.Run(async () => await _remoteConfigurationPlatformService.FetchAndActivateAsync().ConfigureAwait(false));

            // the task from firebase get stuck sometimes so we make sure it does not timeout
            // sometimes firebase takes more than 25 seconds to perform its actions (timing out)
            // waiting for either of the tasks to be finished
            await Task.WhenAny(
                timeoutTask,
                activatefirebaseTask
            ).ConfigureAwait(false);
        }

        public async Task<TInput> GetAsync<TInput>()
        {
            if (ShouldRefreshRemoteConfigCache())
            {
                await FetchAndActivateAsync().ConfigureAwait(false);
            }

            return await _remoteConfigurationPlatformService.GetAsync<TInput>().ConfigureAwait(false);
        }

        private bool ShouldRefreshRemoteConfigCache()
        {
            // A missing timestamp defaults to DateTime.MinValue, so the first call is always
            // stale. With a 12-hour window, a timestamp from 13 hours ago counts as stale.
            return _preferencesCache.GetDateTime(Config.RemoteConfigDateCacheKey, DateTime.MinValue).Value <
                   DateTime.UtcNow.AddHours(-Config.RemoteConfigDateHoursCached);
        }

        /// <summary>
        /// The timestamp is written before fetching, so calls within the window skip refetching
        /// even if that fetch timed out.
        /// </summary>
        private void ResetRemoteConfig()
        {
            _preferencesCache.Insert(Config.RemoteConfigDateCacheKey, DateTime.UtcNow);
            _remoteConfigurationPlatformService.ResetRemoteConfig();
        }
    }
}
