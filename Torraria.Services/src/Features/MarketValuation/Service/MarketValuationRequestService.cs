/*
 * Holds the user's in-progress valuation request and the option lists shown while it is filled in.
 * Requests are cached in ICache, one entry per licence plate under a formatted key. A plate with
 * no cached entry yields a fresh request instead of nothing. A preference flag records whether the
 * information pop-up was seen. Mileage options come from config constants, and the equipment lists
 * come from VehicleOption flag groups.
 */
using AutoMapper;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Dto.MarketValuation;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Extensions;
using Torraria.Services.Features.MarketValuation.Client;
using Torraria.Services.Features.MarketValuation.Constants;
using JetBrains.Annotations;
using System.Collections.Generic;
using Flurl.Http;
using Torraria.Domain.EventTracking;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Services.Caching;

namespace Torraria.Services.Features.MarketValuation.Service
{
    [UsedImplicitly]
    internal sealed class MarketValuationRequestService : IMarketValuationRequestService
    {
        private readonly ICache _cache;
        private readonly IPreferencesCache _preferencesCache;

        public MarketValuationRequestService(ICache cache, IPreferencesCache preferencesCache)
        {
            _cache = cache;
            _preferencesCache = preferencesCache;
        }

        public bool HasSeenInformationPopUp()
        {
            return _preferencesCache.GetBool(MarketValuationConfig.CacheKey.MarketValuationRequestInformationPopUpSeen);
        }

        public void SetInformationPopUpSeen()
        {
            // Only ever stores true, and nothing in this class clears the flag.
            _preferencesCache.Insert(MarketValuationConfig.CacheKey.MarketValuationRequestInformationPopUpSeen, true);
        }

        public MarketValuationRequest GetMarketValuationRequest(string licensePlateNumber)
        {
            // Builds the same key that CacheMarketValuationRequest writes, so the plate string
            // must match exactly for the cached request to be found.
            Result<MarketValuationRequest> cachedResult = _cache.TryGetResult<MarketValuationRequest>(
                string.Format(MarketValuationConfig.CacheKey.MarketValuationRequest, licensePlateNumber));

            if (!cachedResult.Success)
            {
                // On a cache miss, a new request bound to the plate is returned. It is not stored
                // until CacheMarketValuationRequest is called.
                return new MarketValuationRequest(licensePlateNumber);
            }

            return cachedResult.Value;
        }

        public void CacheMarketValuationRequest(MarketValuationRequest marketValuationRequest)
        {
            // The plate carried on the request selects the key, so a later
            // GetMarketValuationRequest with that plate reads this entry.
            _cache.Insert(
                string.Format(MarketValuationConfig.CacheKey.MarketValuationRequest, marketValuationRequest.LicensePlateNumber),
                marketValuationRequest);
        }

        public IEnumerable<int> GetCurrentMileageOptions()
        {
            List<int> options = new List<int>();

            // Starting at 1 skips zero, and stopping before the count of 60 gives 5000, 10000 and
            // so on up to 295000.
            for (int i = 1; i < MarketValuationConfig.RequestOptions.MileageOptionsCount; i++)
            {
                options.Add(i * MarketValuationConfig.RequestOptions.MileageOptionsInterval);
            }

            return options;
        }

        public IEnumerable<VehicleOption> GetComfortAndInteriorOptions()
        {
            // Passes the union of the Comfort and Interior groups, so one list covers both groups.
            return FlagEnumExtensions.GetFlags(VehicleOption.Comfort | VehicleOption.Interior);
        }

        public IEnumerable<VehicleOption> GetExteriorOptions()
        {
            return FlagEnumExtensions.GetFlags(VehicleOption.Exterior);
        }

        public IEnumerable<VehicleOption> GetSafetyOptions()
        {
            return FlagEnumExtensions.GetFlags(VehicleOption.Safety);
        }

        public IEnumerable<VehicleOption> GetParticularsOptions()
        {
            return FlagEnumExtensions.GetFlags(VehicleOption.Particular);
        }
    }
}
