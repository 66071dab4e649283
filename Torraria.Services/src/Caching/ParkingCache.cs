/*
 * Keeps the app's parking data in two stores. A fetch-on-miss cache holds payment status, history,
 * the active parking summary, the account flag, the promotion and the reminder settings. A
 * preferences store holds the payment flag, the selected vehicle and the promotion-seen markers.
 * Each GetOrFetch method passes the cache a key, a delegate that calls the parking client, and a
 * refresh flag, then reads Result from what comes back. The private Fetch methods map client
 * responses to domain models through AutoMapper and pass failSilently to the client unchanged.
 */
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models.Parking;
using Torraria.Dto.Payments;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Services.Caching
{
    public class ParkingCache : IParkingCache
    {
        /// <summary>
        /// Fetch-on-miss store used by every GetOrFetch call and by the reminder settings.
        /// </summary>
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IParkingClient _parkingClient;
        /// <summary>
        /// Preferences store for the payment-status bool, the selected vehicle plate and the
        /// promotion-seen markers.
        /// </summary>
        private readonly IPreferencesCache _preferencesCache;
        private readonly IAnalyticsService _analyticsService;

        public ParkingCache(
            ICache cache,
            IMapper mapper,
            IParkingClient parkingClient,
            IPreferencesCache preferencesCache,
            IAnalyticsService analyticsService)
        {
            _cache = cache;
            _mapper = mapper;
            _parkingClient = parkingClient;
            _preferencesCache = preferencesCache;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Reduces the status to a bool: true only for Paid or ManuallyDebited, and false for
        /// Removed, Pending and None. The bool is written to preferences under the same key that
        /// GetOrFetchParkingMandatePaymentStatus uses in the fetch cache.
        /// </summary>
        public void UpdateParkingMandatePaymentStatus(PaymentStatus paymentStatus)
        {
            var newValue = paymentStatus == PaymentStatus.Paid ||
                           paymentStatus == PaymentStatus.ManuallyDebited;
            _preferencesCache.Insert(Config.ParkingMandatePaymentStatusCacheKey, newValue);
        }

        /// <summary>
        /// refresh is passed to the cache unchanged. When a fetch runs, FetchPaymentStatus also
        /// updates the preferences bool as a side effect.
        /// </summary>
        public async Task<PaymentStatus> GetOrFetchParkingMandatePaymentStatus(bool refresh = false, bool failSilently = false)
        {
            var getOrFetchResponse = await _cache
                .GetOrFetch(
                    Config.ParkingMandatePaymentStatusCacheKey,
                    () => FetchPaymentStatus(failSilently),
                    refresh
                )
                .ConfigureAwait(false);

            return getOrFetchResponse.Result;
        }

        /// <summary>
        /// Reads only the preferences bool, so it is false until a status has been set or fetched,
        /// and it stays false for Pending, Removed or None.
        /// </summary>
        public bool HasParkingMandatePaymentStatus()
        {
            return _preferencesCache.GetBool(Config.ParkingMandatePaymentStatusCacheKey);
        }

        /// <summary>
        /// Cache-only read with no client call; the first element of the TryGet tuple is ignored.
        /// </summary>
        public ParkingSummary TryGetParkingSummary()
        {
            var (_, parkingSummary) = _cache.TryGet<ParkingSummary>(Config.ParkingSummaryCacheKey);
            return parkingSummary;
        }

        public async Task<List<ParkingReceipt>> GetOrFetchParkingHistory(
            bool refresh = false,
            bool failSilently = false)
        {
            var getOrFetch = await _cache
                .GetOrFetch(
                    Config.ParkingHistoryCacheKey,
                    () => FetchParkingHistory(failSilently),
                    refresh
                )
                .ConfigureAwait(false);

            // FetchParkingHistory returns null on an unsuccessful response; that null becomes a
            // new empty list here, which is not written back to the cache.
            if (getOrFetch.Result == null)
                return new List<ParkingReceipt>();

            // The analytics count is refreshed only after a real fetch, not on a cache hit. It
            // reads the count from the cache entry, not from this result.
            if (getOrFetch.ReturnedFromCache == false)
                SetAmountParkingActivitiesUserProperty();

            return getOrFetch.Result;
        }

        public async Task<bool> GetOrFetchHasUluAccount(bool refresh = false, bool failSilently = false)
        {
            var getOrFetch = await _cache
                .GetOrFetch(
                    Config.ParkingHasUluAccountCacheKey,
                    () => FetchHasUluAccount(failSilently),
                    refresh
                )
                .ConfigureAwait(false);

            return getOrFetch.Result;
        }

        /// <summary>
        /// Writes the flag under the same key GetOrFetchHasUluAccount uses, so the value is in the
        /// cache once this returns.
        /// </summary>
        private async Task<bool> FetchHasUluAccount(bool failSilently = false)
        {
            var hasAccount = await _parkingClient.HasUluAccount(failSilently).ConfigureAwait(false);
            _cache.Insert<bool>(Config.ParkingHasUluAccountCacheKey, hasAccount);
            return hasAccount;
        }

        /// <summary>
        /// Loads the history through the cache (fetching it if needed), adds the receipt, and
        /// stores the whole list again. If the history came back empty, the stored list then holds
        /// just this receipt.
        /// </summary>
        public async Task AddReceiptToParkingHistory(ParkingReceipt parkingReceipt)
        {
            var parkingHistory = await GetOrFetchParkingHistory().ConfigureAwait(false);

            // StartTime is the only duplicate test, so a second receipt with an equal start time
            // is dropped even if its other fields differ.
            if (parkingHistory.Exists(pr => pr.StartTime == parkingReceipt.StartTime))
                return;

            parkingHistory.Add(parkingReceipt);
            // The new receipt is appended at the end, so the list is re-sorted: cached 10:00 and
            // 08:00 plus a new 09:00 gives 10:00, 09:00, 08:00.
            var orderedParkingHistory = parkingHistory.OrderByDescending(ph => ph.StartTime).ToList();

            _cache.Insert(Config.ParkingHistoryCacheKey, orderedParkingHistory);
        }

        public void SetParkingSummary(ParkingSummary parkingSummary)
        {
            _cache.Insert(Config.ParkingSummaryCacheKey, parkingSummary);
        }

        public void RemoveParkingSummary()
        {
            _cache.Remove(Config.ParkingSummaryCacheKey);
        }

        public void SetSelectedVehicleForParkingLicensePlateNumber(string licensePlateNumber)
        {
            _preferencesCache.Insert(Config.ParkingVehicleForParkingCacheKey, licensePlateNumber);
        }

        public string TryGetSelectedVehicleForParkingLicensePlateNumber()
        {
            return _preferencesCache.Get(Config.ParkingVehicleForParkingCacheKey);
        }

        public void RemoveVehicleForParkingLicensePlateNumber()
        {
            _preferencesCache.Remove(Config.ParkingVehicleForParkingCacheKey);
        }

        public async Task<ParkingSummary> GetOrFetchActiveParking(
            bool refresh = false,
            bool failSilently = false)
        {
            var getOrFetch = await _cache
                .GetOrFetch(
                    Config.ParkingSummaryCacheKey,
                    () => FetchCurrentActiveParking(failSilently),
                    refresh
                )
                .ConfigureAwait(false);

            // A summary with a null or empty Status counts as no active parking and yields null.
            // This is also how an empty mapped summary from FetchCurrentActiveParking comes back
            // as null.
            if (getOrFetch.Result == null ||
                string.IsNullOrEmpty(getOrFetch.Result?.Status))
                return null;

            return getOrFetch.Result;
        }

        private async Task<ParkingSummary> FetchCurrentActiveParking(bool failSilently = false)
        {
            var apiResponse = await _parkingClient
                .GetCurrentActiveParking(failSilently)
                .ConfigureAwait(false);

            // Without current parking, PsRight is replaced by a new empty DTO before mapping, so
            // the mapper receives an object instead of whatever PsRight held.
            if (!apiResponse.HasCurrentParking)
                apiResponse.PsRight = new Dto.Parking.UluDtos.UluPsRightDto();

            var mappedUluPsRight = _mapper.Map<ParkingSummary>(apiResponse.PsRight);

            return mappedUluPsRight;
        }

        private async Task<List<ParkingReceipt>> FetchParkingHistory(
            bool failSilently = false)
        {
            var parkingHistoryResponse = await _parkingClient
                .GetParkingHistory(failSilently)
                .ConfigureAwait(false);

            // A null response, Success not true, or a missing History each give null.
            if (parkingHistoryResponse is not { Success: true } || parkingHistoryResponse.History is null)
                return null;

            var mappedParkingHistory = _mapper.Map<List<ParkingReceipt>>(parkingHistoryResponse.History);

            if (mappedParkingHistory == null)
                return null;

            // Every fetch assigns new random PsRightId values, so the same receipt gets a
            // different id after each refresh.
            foreach (var historyItem in mappedParkingHistory)
                historyItem.PsRightId = Guid.NewGuid();

            return mappedParkingHistory;
        }

        private async Task<PaymentStatus> FetchPaymentStatus(bool failSilently = false)
        {
            var paymentStatusResponse = await _parkingClient
                .GetPaymentAccountStatus(failSilently)
                .ConfigureAwait(false);

            // Matching is case-insensitive through ToLower, so "PAID" gives Paid. A null response,
            // a null status or any other text gives None. This mapping never yields
            // ManuallyDebited.
            PaymentStatus paymentAccountStatus =
                paymentStatusResponse?.Status?.ToLower() switch
                {
                    "removed" => PaymentStatus.Removed,
                    "pending" => PaymentStatus.Pending,
                    "paid" => PaymentStatus.Paid,
                    _ => PaymentStatus.None
                };

            // Keeps the preferences bool in step with each fetched status, for example Paid gives
            // true and Pending gives false.
            UpdateParkingMandatePaymentStatus(paymentAccountStatus);

            return paymentAccountStatus;
        }

        public void SetParkingHistory(List<ParkingPsRight> parkingHistory)
        {
            _cache.Insert(Config.ParkingHistoryCacheKey, parkingHistory);
        }

        public void RemoveParkingHistoryCache()
        {
            _cache.Remove(Config.ParkingHistoryCacheKey);
        }

        public void RemoveHasUluAccountCache()
        {
            _cache.Remove(Config.ParkingHasUluAccountCacheKey);
        }

        public void SetParkingReminderNotificationsInterval(int intervalInMinutes)
        {
            _cache.Insert(Config.ParkingReminderNotificationsIntervalCacheKey, intervalInMinutes);
        }

        /// <summary>
        /// An invalid entry is first overwritten with the configured default, so the TryGet that
        /// follows reads that default.
        /// </summary>
        public int TryGetParkingReminderNotificationsInterval()
        {
            var isValidCache =
                _cache.IsValidCache(Config.ParkingReminderNotificationsIntervalCacheKey);

            if (!isValidCache)
                SetParkingReminderNotificationsInterval(Config.ParkingDefaultReminderNotificationIntervalInMinutes);

            var (_, parkingReminderNotificationInterval) = _cache
                .TryGet<int>(Config.ParkingReminderNotificationsIntervalCacheKey);

            return parkingReminderNotificationInterval;
        }

        public void SetEnableParkingReminderNotifications(bool enableParkingReminderNotifications)
        {
            _cache.Insert(Config.ParkingEnableParkingReminderNotificationsCacheKey, enableParkingReminderNotifications);
        }

        /// <summary>
        /// Uses the same default-then-read pattern as the interval, with false as the default.
        /// </summary>
        public bool TryGetEnableParkingReminderNotifications()
        {
            var isValidCache =
                _cache.IsValidCache(Config.ParkingEnableParkingReminderNotificationsCacheKey);

            if (!isValidCache)
                SetEnableParkingReminderNotifications(false);

            var (_, enableParkingReminderNotifications) = _cache
                .TryGet<bool>(Config.ParkingEnableParkingReminderNotificationsCacheKey);

            return enableParkingReminderNotifications;
        }

        public async Task<ParkingPromotionGetResponse> GetOrFetchParkingPromotion()
        {
            // Unlike the other GetOrFetch calls here, refresh is fixed to false instead of coming
            // from the caller.
            var getOrFetch = await _cache.GetOrFetch(
                    Config.ParkingPromotionCacheKey,
                    () => _parkingClient.GetParkingPromotionResponse(),
                    false,
                    24)
                .ConfigureAwait(false);

            if (getOrFetch.Result == null)
                return null;

            // The seen flag lives in preferences under a key taken from the response, separate
            // from the cached promotion, and is joined back onto the result on every call.
            var parkingPromotionResponse = _mapper.Map<ParkingPromotionGetResponse>(getOrFetch.Result);

            parkingPromotionResponse.HasSeenParkingPromotionAlert =
                _preferencesCache.GetBool(parkingPromotionResponse.AlertSeenCacheKey);

            return parkingPromotionResponse;
        }

        public void SetParkingPromotionAlertAsSeen(
            ParkingPromotionGetResponse parkingPromotionResponse)
        {
            _preferencesCache.Insert(parkingPromotionResponse.AlertSeenCacheKey, true);
        }

        /// <summary>
        /// Counts whatever list is cached under the history key, or 0 if none is cached, and sends
        /// that count to analytics as a user property.
        /// </summary>
        public void SetAmountParkingActivitiesUserProperty()
        {
            var amountParkingActivities = 0;
            var parkingHistoryItem = _cache.TryGet<List<ParkingReceipt>>(Config.ParkingHistoryCacheKey);
            var parkingHistory = parkingHistoryItem.Item2;

            if (parkingHistory is not null)
                amountParkingActivities = parkingHistory.Count;

            var amountParkingActivityUserProperty = new AmountParkingActivityUserProperty(amountParkingActivities);
            _analyticsService.SetUserProperty(amountParkingActivityUserProperty);
        }
    }
}
