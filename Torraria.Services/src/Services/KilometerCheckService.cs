/*
 * Fetches kilometer checks through a client, caches the whole list under one cache key and maps
 * the DTOs to KilometerCheck models for lookups by id, licence plate or order. Most lookups go
 * through GetCompletedKilometerChecks, which keeps only checks with HasPerformedCheck set.
 * GetKilometerChecks is the only place that reads the cache or the client. Whenever a list comes
 * fresh from the client rather than the cache, an analytics user property is set to the number of
 * cached checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using Torraria.Domain.Models.Orders;
using Torraria.Dto.KilometerCheck;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class KilometerCheckService : IKilometerCheckService, IUserDataCommandListener
    {
        private readonly IKilometerCheckClient _kilometerCheckClient;
        private readonly IMapper _mapper;
        private readonly ICache _cache;
        private readonly IAnalyticsService _analyticsService;

        public KilometerCheckService(IKilometerCheckClient kilometerCheckClient, IMapper mapper, ICache cache,
            IAnalyticsService analyticsService)
        {
            _kilometerCheckClient = kilometerCheckClient;
            _mapper = mapper;
            _cache = cache;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Requests a new check through the client and returns it mapped, or null when the client
        /// returns nothing.
        /// </summary>
        public async Task<KilometerCheck> GetKilometerCheck(KilometerCheckRequest kilometerCheckRequest)
        {
            var kmCheckDto = await
                _kilometerCheckClient.GetKilometerCheck(
                    _mapper.Map<KilometerCheckRequestDto>(kilometerCheckRequest)).ConfigureAwait(false);

            if (kmCheckDto is null) return null;

            // Refreshing here drops the cached list so later lookups and the analytics count
            // include the check just requested.
            await GetKilometerChecks(true).ConfigureAwait(false);
            return _mapper.Map<KilometerCheck>(kmCheckDto);
        }
        
        /// <summary>
        /// Looks only among completed checks, so an id that belongs to a pending check gives null.
        /// </summary>
        public async Task<KilometerCheck> GetKilometerCheck(Guid id, bool refresh = false)
        {
            var kmChecks = await GetCompletedKilometerChecks(refresh).ConfigureAwait(false);

            return kmChecks?.FirstOrDefault(kmc => kmc.Id.Equals(id));
        }

        public async Task<KilometerCheck> GetKilometerCheck(Order purchase)
        {
            // A null order, null order lines or no line with code "kilometer" all make this
            // condition true, so the method returns null.
            if (!purchase?.OrderLines?.Any(o => o.Code == "kilometer") ?? true) return null;

            var kmChecks = await GetCompletedKilometerChecks().ConfigureAwait(false);
            if (kmChecks == null || !kmChecks.Any()) return null;

            // This writes the normalized plate back into the passed order, so the caller sees the
            // change.
            purchase.LicensePlateNumber = purchase.LicensePlateNumber.AsDefaultLicensePlateNumber();
            kmChecks = kmChecks.Where(kmc => kmc.LicensePlateNumber.AsDefaultLicensePlateNumber().Equals(purchase.LicensePlateNumber)).OrderByDescending(kmc => kmc.DateRequested);

            // Prefers the newest matching check whose request day equals the day of any payment;
            // for example, with checks requested on day 3 and day 10 and a payment on day 3, the
            // day-3 check wins over the newer one.
            var kmCheck = kmChecks.FirstOrDefault(kmc => purchase.PaymentHistory?.Any(ph =>
                ph.CreatedOn.Date == kmc.DateRequested.Date) ?? false);
            if (kmCheck != null) return kmCheck;

            // With no payment on a matching day, the newest check for the plate is returned.
            return kmChecks?.FirstOrDefault();
        }

        public async Task<IEnumerable<KilometerCheck>> GetKilometerChecks(bool refresh = false, bool failSilently = false)
        {
            var getOrFetch =
                await _cache.GetOrFetch(Config.KilometerChecksCacheKey,
                        () => _kilometerCheckClient.GetKilometerChecks(failSilently),
                        refresh)
                    .ConfigureAwait(false);

            var kmCheckDtos = getOrFetch.Result;
            // A null result from the cache or client becomes an empty list, so callers can
            // enumerate without null checks.
            if (kmCheckDtos is null) return new List<KilometerCheck>();

            // Counting only on a fresh fetch keeps cache hits from resetting the analytics
            // property each time.
            if (!getOrFetch.ReturnedFromCache)
            {
                SetAmountKilometerChecksUserProperty();
            }

            return _mapper.Map<IEnumerable<KilometerCheck>>(kmCheckDtos);
        }

        public async Task<bool> HasKilometerCheck(KilometerCheckRequest kilometerCheckRequest, bool refresh)
        {
            var kmChecks = await GetCompletedKilometerChecks(refresh).ConfigureAwait(false);

            // Plates are compared as given, without the normalization used in the order lookup.
            return kmChecks?.Any(kmc => kmc.LicensePlateNumber?.Equals(kilometerCheckRequest.LicensePlateNumber) ?? false) ?? false;
        }

        public async Task<bool> HasPendingKilometerCheck(bool refresh = false)
        {
            var kmChecks = await GetKilometerChecks(refresh).ConfigureAwait(false);
            // A check counts as pending when HasPerformedCheck is false.
            return kmChecks.Any(kmc => !kmc.HasPerformedCheck);
        }

        public async Task<IEnumerable<KilometerCheck>> GetCompletedKilometerChecks(bool refresh = false)
        {
            var kmChecks = await GetKilometerChecks(refresh).ConfigureAwait(false);
            return kmChecks.Where(kmc => kmc.HasPerformedCheck) ?? new List<KilometerCheck>();
        }

        public async Task<KilometerCheck> GetKilometerCheck(string licensePlateNumber)
        {            
            var checks = await GetCompletedKilometerChecks().ConfigureAwait(false);
            return checks.FirstOrDefault(c => c.LicensePlateNumber == licensePlateNumber);
        }

        public async Task InitializeData()
        {
            // failSilently is passed to the client fetch; the property is then set even when the
            // list came from the cache.
            await GetKilometerChecks(false, true).ConfigureAwait(false);
            SetAmountKilometerChecksUserProperty();
        }

        private void SetAmountKilometerChecksUserProperty()
        {
            // The count is read back from the cache as a DTO list and falls back to 0 when nothing
            // is stored under the key.
            var amountKilometerChecks =
                _cache.TryGet<List<KilometerCheckDto>>(Config.KilometerChecksCacheKey).Item2?.Count ?? 0;
            
            _analyticsService.SetUserProperty(new AmountKilometerChecksUserProperty(amountKilometerChecks));
        }
    }
}
