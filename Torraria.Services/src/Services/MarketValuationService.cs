/*
 * Serves market valuations for license plates from one cached list, fetched through the valuation
 * client and mapped from DTOs into domain models. Most lookups go through GetMarketValuations,
 * which reads or refreshes the list under a single cache key. When the data did not come from the
 * cache, it also reports the list size as an analytics user property. Consuming a pending
 * valuation forces a refresh first, then calls the client and drops the cached list so the next
 * read fetches it again. Valuation requests and adverts are cached separately, under keys
 * formatted with the plate number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Dto.Japie;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class MarketValuationService : IMarketValuationService, IUserDataCommandListener
    {
        private readonly IMarketValuationClient _marketValuationClient;
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IAnalyticsService _analyticsService;

        public MarketValuationService(
            IMarketValuationClient marketValuationClient,
            ICache cache,
            IMapper mapper,
            IAnalyticsService analyticsService)
        {
            _marketValuationClient = marketValuationClient;
            _cache = cache;
            _mapper = mapper;
            _analyticsService = analyticsService;
        }

        public async Task<MarketValuation> GetMarketValuation(string licensePlateNumber, bool refresh = false)
        {
            IList<MarketValuation> marketValuations = await GetMarketValuations(refresh).ConfigureAwait(false);

            // Several valuations can share a plate, so sorting by DateRequestedUtc descending
            // makes FirstOrDefault return the newest one, or null when no entry has that plate.
            MarketValuation marketValuation = marketValuations
                .OrderByDescending(mv => mv.DateRequestedUtc)
                .FirstOrDefault(mv => mv.LicensePlateNumber == licensePlateNumber);

            return marketValuation;
        }

        public async Task<MarketValuation> GetMarketValuation(Guid marketValuationId, bool refresh = false)
        {
            IList<MarketValuation> marketValuations = await GetMarketValuations(refresh).ConfigureAwait(false);

            // Ids are matched against the same cached list as plate lookups, so a valuation
            // created after the last fetch is only found when refresh is true.
            MarketValuation marketValuation = marketValuations.FirstOrDefault(mv => mv.Id == marketValuationId);
            return marketValuation;
        }

        /// <summary>
        /// The key is Config.MarketValuationRequestCacheKey formatted with the plate, the same key
        /// CacheMarketValuationRequest writes, so both must be given the plate in the same form to
        /// meet.
        /// </summary>
        public MarketValuationRequest GetCachedMarketValuationRequest(string licensePlateNumber)
        {
            (bool hasMarketValuationRequest, MarketValuationRequest marketValuationRequest) = _cache.TryGet<MarketValuationRequest>(string.Format(Config.MarketValuationRequestCacheKey, licensePlateNumber));
            return marketValuationRequest;
        }

        public void CacheMarketValuationRequest(MarketValuationRequest marketValuationRequest)
        {
            // No expiry hours are passed here, unlike the advert and my-car entries.
            _cache.Insert<MarketValuationRequest>(string.Format(Config.MarketValuationRequestCacheKey, marketValuationRequest.LicensePlateNumber), marketValuationRequest);
        }

        public async Task<IList<MarketValuation>> GetMarketValuations(bool refresh = false, bool failSilently = false)
        {
            // The client call is only handed over as a delegate, so GetOrFetch decides from the
            // cache contents and refresh whether it runs; failSilently is passed through to the
            // client unchanged.
            GetOrFetchResponse<IList<MarketValuationDto>> response = await _cache
                .GetOrFetch(Config.MarketValuationsCacheKey, () => _marketValuationClient.GetMarketValuations(failSilently), refresh)
                .ConfigureAwait(false);

            // A cache hit cannot change the count, so the user property is only updated after a
            // real fetch.
            if (!response.ReturnedFromCache)
            {
                SetAmountMarketValuationsUserProperty();
            }

            return _mapper.Map<IList<MarketValuation>>(response.Result);
        }

        public async Task<MarketValuation> ConsumePendingMarketValuation(MarketValuationRequest marketValuationRequest)
        {
            // refresh: true skips any stale cached list so the pending check reflects the server;
            // when nothing is pending the client is never called and null is returned.
            MarketValuation pendingMarketValuation = await GetPendingMarketValuation(refresh: true).ConfigureAwait(false);
            if (pendingMarketValuation == null)
            {
                return null;
            }

            MarketValuationRequestDto marketValuationRequestDto = _mapper.Map<MarketValuationRequestDto>(marketValuationRequest);
            MarketValuationDto marketValuationDto = await _marketValuationClient.ConsumePendingMarketValuation(marketValuationRequestDto).ConfigureAwait(false);

            // A null DTO from the client leaves the cached list in place.
            if (marketValuationDto == null)
            {
                return null;
            }

            // The cached list still shows the valuation as pending, so it is removed rather than
            // patched, and the next GetMarketValuations call fetches again.
            _cache.Remove(Config.MarketValuationsCacheKey);
            MarketValuation marketValuation = _mapper.Map<MarketValuation>(marketValuationDto);
            return marketValuation;
        }

        private async Task<MarketValuation> GetPendingMarketValuation(bool refresh = false)
        {
            IList<MarketValuation> marketValuations = await GetMarketValuations(refresh).ConfigureAwait(false);
            return marketValuations.FirstOrDefault(mv => mv.IsPendingMarketValuation);
        }

        public async Task<bool> HasPendingMarketValuation(bool refresh)
        {
            MarketValuation pendingMarketValuation = await GetPendingMarketValuation(refresh).ConfigureAwait(false);
            return pendingMarketValuation != null;
        }

        public async Task<MarketValuationAdvert> GetMarketValuationAdvert(string licensePlateNumber, bool refresh)
        {
            // Adverts are cached per plate for Config.HoursMarketValuationAdvertCached hours, and
            // refresh is passed through so callers can bypass that entry.
            GetOrFetchResponse<MarketValuationAdvertDto> response = await _cache
                .GetOrFetch(string.Format(Config.MarketValuationAdvertCacheKey, licensePlateNumber),
                    () => _marketValuationClient.GetMarketValuationAdvert(licensePlateNumber), refresh, Config.HoursMarketValuationAdvertCached)
                .ConfigureAwait(false);

            return _mapper.Map<MarketValuationAdvert>(response.Result);
        }

        public Task InitializeData()
        {
            // Preloads the list into the cache with failSilently set to true on the client call.
            return GetMarketValuations(failSilently: true);
        }

        /// <summary>
        /// Reads the list back from the cache instead of taking it as a parameter, so it must run
        /// after GetOrFetch has stored the fetched list; a missing entry is reported as 0.
        /// </summary>
        private void SetAmountMarketValuationsUserProperty()
        {
            (_, List<MarketValuationDto> marketValuationDtos) = _cache.TryGet<List<MarketValuationDto>>(Config.MarketValuationsCacheKey);
            int amountMarketValuations = marketValuationDtos?.Count ?? 0;

            _analyticsService.SetUserProperty(new AmountMarketValuationsUserProperty(amountMarketValuations));
        }
    }
}
