/*
 * Loads the user's market valuations and adverts from the client, with ICache in front of it.
 * GetMarketValuations is the hub: lookups by plate or by id, the pending checks and InitializeData
 * all go through it. It fetches the whole list under one cache key and maps the DTOs to domain
 * models. A fetch that did not come from the cache also updates an analytics user property with
 * the count. Consuming a pending valuation posts the user's request and then drops the list key.
 * Adverts are cached per plate with their own lifetime setting.
 */
using AutoMapper;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Dto.MarketValuation;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Extensions;
using Torraria.Services.Features.MarketValuation.Client;
using Torraria.Services.Features.MarketValuation.Constants;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Flurl.Http;
using Torraria.Domain.EventTracking;
using Torraria.Domain.EventTracking.UserProperties;
using System.Linq;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Features.MarketValuation.Service
{
    [UsedImplicitly]
    internal sealed class MarketValuationService : IMarketValuationService, IUserDataCommandListener
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IMarketValuationClient _marketValuationClient;

        public MarketValuationService(IMarketValuationClient marketValuationClient, ICache cache, IMapper mapper,
            IAnalyticsService analyticsService)
        {
            _marketValuationClient = marketValuationClient;
            _cache = cache;
            _mapper = mapper;
            _analyticsService = analyticsService;
        }

        public async Task<MarketValuationData> GetMarketValuation(string licensePlateNumber, bool refresh = false)
        {
            IList<MarketValuationData> marketValuations = await GetMarketValuations(refresh).ConfigureAwait(false);
            // One plate can have several valuations. Sorting newest request first makes
            // FirstOrDefault return the latest one, or null when no valuation matches.
            return marketValuations
                .OrderByDescending(mv => mv.DateRequestedUtc)
                .FirstOrDefault(mv => mv.LicensePlateNumber == licensePlateNumber);
        }

        public async Task<MarketValuationData> GetMarketValuation(Guid marketValuationId, bool refresh = false)
        {
            IList<MarketValuationData> marketValuations = await GetMarketValuations(refresh).ConfigureAwait(false);
            // Returns null when no valuation has that id.
            return marketValuations.FirstOrDefault(mv => mv.Id == marketValuationId);
        }

        public async Task<IList<MarketValuationData>> GetMarketValuations(bool refresh = false, bool failSilently = false)
        {
            // refresh is handed to GetOrFetch, and failSilently is passed only to the client call.
            GetOrFetchResponse<IList<MarketValuationDto>> response = await _cache.GetOrFetch(
                MarketValuationConfig.CacheKey.MarketValuations,
                () => _marketValuationClient.GetMarketValuations(failSilently),
                refresh).ConfigureAwait(false);

            // The analytics property is updated only when the list was not served from the cache.
            if (!response.ReturnedFromCache)
            {
                SetAmountMarketValuationsUserProperty();
            }

            // The list is mapped on every call, cache hit or not, so each caller gets new domain
            // objects.
            return _mapper.Map<IList<MarketValuationData>>(response.Result);
        }

        public async Task<MarketValuationData> ConsumePendingMarketValuation(MarketValuationRequest marketValuationRequest)
        {
            // Forces a refresh so the pending check uses fetched data rather than a cached list.
            // With no pending valuation, nothing is sent and null is returned.
            MarketValuationData pendingMarketValuation = await GetPendingMarketValuation(refresh: true).ConfigureAwait(false);

            if (pendingMarketValuation == null)
            {
                return null;
            }

            // Option selections become bool? fields here through the converter registered in
            // MarketValuationMapping.
            ConsumePendingMarketValuationRequestDto requestDto = _mapper.Map<ConsumePendingMarketValuationRequestDto>(marketValuationRequest);
            MarketValuationDto marketValuation = await _marketValuationClient
                .ConsumePendingMarketValuation(requestDto)
                .ConfigureAwait(false);

            // A null reply leaves the cached list untouched.
            if (marketValuation == null)
            {
                return null;
            }

            // Dropping the cached list makes the next GetMarketValuations fetch from the client
            // instead of returning the list as it stood before consumption.
            _cache.Remove(MarketValuationConfig.CacheKey.MarketValuations);
            return _mapper.Map<MarketValuationData>(marketValuation);
        }

        public async Task<bool> HasPendingMarketValuation(bool refresh)
        {
            MarketValuationData pendingMarketValuation = await GetPendingMarketValuation(refresh).ConfigureAwait(false);
            return pendingMarketValuation != null;
        }

        public async Task<bool> HasMarketValuation(string licensePlateNumber, bool refresh = false)
        {
            MarketValuationData marketValuation = await GetMarketValuation(licensePlateNumber, refresh).ConfigureAwait(false);
            return marketValuation != null;
        }

        public async Task<MarketValuationAdvert> GetMarketValuationAdvert(string licensePlateNumber, bool refresh)
        {
            // The key includes the plate, so different plates never share an advert entry.
            GetOrFetchResponse<MarketValuationAdvertDto> response = await _cache.GetOrFetch(
                string.Format(MarketValuationConfig.CacheKey.MarketValuationAdvert, licensePlateNumber),
                () => _marketValuationClient.GetMarketValuationAdvert(licensePlateNumber),
                refresh,
                MarketValuationConfig.HoursMarketValuationAdvertCached).ConfigureAwait(false);

            return _mapper.Map<MarketValuationAdvert>(response.Result);
        }

        public Task InitializeData()
        {
            // Fills the list cache, passing failSilently: true to the client call.
            return GetMarketValuations(failSilently: true);
        }

        private async Task<MarketValuationData> GetPendingMarketValuation(bool refresh = false)
        {
            // Takes the first pending valuation in list order. The list is not sorted here.
            return (await GetMarketValuations(refresh).ConfigureAwait(false))
                .FirstOrDefault(mv => mv.IsPendingMarketValuation);
        }

        private void SetAmountMarketValuationsUserProperty()
        {
            // Reads the count back from the cache rather than from the fetched response. It falls
            // back to 0 when the cache yields no list.
            int currentAmount = _cache.TryGet<List<MarketValuationDto>>(MarketValuationConfig.CacheKey.MarketValuations).Item2?.Count ?? 0;
            AmountMarketValuationsUserProperty userProperty = new AmountMarketValuationsUserProperty(currentAmount);

            _analyticsService.SetUserProperty(userProperty);
        }
    }
}
