/*
 * Wraps the platform remote configuration service with a refresh stamp kept in the preferences
 * cache. Before a read, a stamp older than six hours causes a reset and a refetch, and that fetch
 * is awaited for at most four seconds. Read errors are reported to analytics and yield the type's
 * default instead of throwing.
 */
using Torraria.Domain.Contracts;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Features.RemoteConfiguration.Service
{
    internal sealed class RemoteConfigurationService : IRemoteConfigurationService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IRemoteConfigurationPlatformService _remoteConfigurationPlatformService;

        public RemoteConfigurationService(
            IRemoteConfigurationPlatformService remoteConfigurationPlatformService,
            IPreferencesCache preferencesCache,
            IAnalyticsService analyticsService)
        {
            _remoteConfigurationPlatformService = remoteConfigurationPlatformService;
            _preferencesCache = preferencesCache;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Races the platform fetch against a 4-second delay and returns when either finishes. A
        /// slow fetch keeps running in the background, and its outcome is not inspected here.
        /// </summary>
        public async Task FetchAndActivateAsync()
        {
            if (ShouldRefreshRemoteConfigCache())
            {
                ResetRemoteConfig();
            }

            Task delayTask = Task.Run(async () => await Task.Delay(4_000).ConfigureAwait(false));
            Task fetchAndActivateTask = Task.Run(async () => await _remoteConfigurationPlatformService.FetchAndActivateAsync().ConfigureAwait(false));

            Task firstResolvedTask = await Task.WhenAny(delayTask, fetchAndActivateTask).ConfigureAwait(false);
        }

        public async Task<TInput> GetAsync<TInput>()
        {
            if (ShouldRefreshRemoteConfigCache())
            {
                // FetchAndActivateAsync checks the age again and resets, so the stamp is renewed
                // before the read below.
                await FetchAndActivateAsync().ConfigureAwait(false);
            }

            try
            {
                return await _remoteConfigurationPlatformService.GetAsync<TInput>().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // A failure yields default, which is null for reference types.
                // PremiumPricePromotionService treats that as no config found.
                string errorMessage = $"Failed to get remote config type '{typeof(TInput)}'.Exception: {ex.Message}";
                _analyticsService.TrackError(errorMessage);
            }

            return default;
        }

        /// <summary>
        /// Resets unconditionally. The fresh stamp then makes FetchAndActivateAsync skip a second
        /// reset.
        /// </summary>
        public async Task ResetAndActivateRemoteConfig()
        {
            ResetRemoteConfig();

            await FetchAndActivateAsync().ConfigureAwait(false);
        }

        private bool ShouldRefreshRemoteConfigCache()
        {
            // The key is the constant's member name from nameof, not its value. A missing stamp
            // defaults to MinValue, so the first run always counts as stale.
            DateTime? dateCache = _preferencesCache.GetDateTime(nameof(Features.RemoteConfiguration.Constants.RemoteConfigConstants.RemoteConfigDateCacheKey), DateTime.MinValue);
            // Example: stamped at 07:00 UTC with now at 13:01 UTC, the threshold is 07:01, so the
            // cache is stale.
            return dateCache.HasValue ? dateCache.Value < DateTime.UtcNow.AddHours(-6) : true;
        }

        private void ResetRemoteConfig()
        {
            _preferencesCache.Insert(nameof(Features.RemoteConfiguration.Constants.RemoteConfigConstants.RemoteConfigDateCacheKey), DateTime.UtcNow);

            _remoteConfigurationPlatformService.ResetRemoteConfig();
        }
    }
}
