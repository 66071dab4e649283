/*
 * Tracks which license plates the user follows. The list is held in the shared cache under
 * VehicleSubscriptionsCacheKey for HoursVehicleSubscriptionsCached hours. Toggling edits the
 * cached list first and then calls the backend; if the backend reports failure, the list is
 * refetched, so the returned state follows the backend. Lists that come from the client report
 * their count as an analytics user property. As an IUserDataCommandListener, the service preloads
 * the list silently.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models.Notifications;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using static Torraria.Settings.Config;
using Torraria.Domain.Contracts;

namespace Torraria.Services.Services
{
    public class VehicleSubscriptionService : IVehicleSubscriptionService, IUserDataCommandListener
    {
        private readonly IVehicleSubscriptionClient _vehicleSubscriptionClient;
        private readonly ICache _cache;
        private readonly IConnectivityService _connectivityService;
        private readonly IAnalyticsService _analyticsService;

        public VehicleSubscriptionService(IVehicleSubscriptionClient vehicleSubscriptionClient, ICache cache, IConnectivityService connectivityService, IAnalyticsService analyticsService)
        {
            _vehicleSubscriptionClient = vehicleSubscriptionClient;
            _cache = cache;
            _connectivityService = connectivityService;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Goes through GetVehicleSubscriptions, so it may trigger a fetch when the cache has no
        /// entry.
        /// </summary>
        public async Task<bool> IsSubscribedToVehicle(string licensePlateNumber)
        {
            IList<VehicleSubscription> subscriptions = await GetVehicleSubscriptions().ConfigureAwait(false);
            return subscriptions.Any(s => s.LicensePlateNumber == licensePlateNumber);
        }

        /// <summary>
        /// Returns the subscription state after the toggle. If AlertIfNoInternet reports no
        /// connection, nothing changes and the current state is returned.
        /// </summary>
        public async Task<bool> ToggleVehicleSubscription(string licensePlateNumber)
        {
            if (await _connectivityService.AlertIfNoInternet().ConfigureAwait(false))
            {
                return await IsSubscribedToVehicle(licensePlateNumber).ConfigureAwait(false);
            }

            IList<VehicleSubscription> subscriptions = await GetVehicleSubscriptions().ConfigureAwait(false);
            var subscription = subscriptions.FirstOrDefault(s => s.LicensePlateNumber == licensePlateNumber);
            bool backendUpdated = false;

            if (subscription == null)
            {
                // The same list instance is edited and reinserted before the backend call, so
                // readers see the new state at once. For example, toggling an absent "AB-12" adds
                // it and, if the backend accepts, returns true.
                subscriptions.Add(new VehicleSubscription { LicensePlateNumber = licensePlateNumber });
                _cache.Insert(VehicleSubscriptionsCacheKey, subscriptions);

                backendUpdated = await _vehicleSubscriptionClient.AddVehicleSubscription(licensePlateNumber).ConfigureAwait(false);
            }
            else
            {
                subscriptions.Remove(subscription);
                _cache.Insert(VehicleSubscriptionsCacheKey, subscriptions);

                backendUpdated = await _vehicleSubscriptionClient.DeleteVehicleSubscription(licensePlateNumber).ConfigureAwait(false);
            }

            // A failed add or delete is undone by refetching from the backend. For example, a
            // rejected add leaves "AB-12" absent, so false is returned.
            if (!backendUpdated)
            {
                await GetVehicleSubscriptions(refresh: true).ConfigureAwait(false);
            }

            return await IsSubscribedToVehicle(licensePlateNumber).ConfigureAwait(false);
        }

        /// <summary>
        /// A null result yields a new empty list that is not cached. ToggleVehicleSubscription then
        /// inserts it once it edits it.
        /// </summary>
        public async Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool refresh = false, bool failSilently = false)
        {
            GetOrFetchResponse<IList<VehicleSubscription>> tryGet = await _cache.GetOrFetch(VehicleSubscriptionsCacheKey, () => _vehicleSubscriptionClient.GetVehicleSubscriptions(failSilently: failSilently), refresh, hoursCached: HoursVehicleSubscriptionsCached).ConfigureAwait(false);
            if (tryGet.Result == null)
            {
                return new List<VehicleSubscription>();
            }

            if (!tryGet.ReturnedFromCache)
            {
                SetAmountVehicleSubsciptionsUserProperty();
            }

            return tryGet.Result;
        }

        public Task InitializeData()
        {
            return GetVehicleSubscriptions(failSilently: true);
        }

        private void SetAmountVehicleSubsciptionsUserProperty()
        {
            // Reads the count from the cache entry rather than the fetched list. A missing or null
            // entry counts as 0.
            int amountOfVehicleSubscriptions = _cache.TryGet<IList<VehicleSubscription>>(VehicleSubscriptionsCacheKey).Item2?.Count ?? 0;
            _analyticsService.SetUserProperty(new AmountVehicleSubsciptionsUserProperty(amountOfVehicleSubscriptions));
        }
    }
}
