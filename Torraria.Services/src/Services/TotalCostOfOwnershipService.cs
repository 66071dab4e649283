/*
 * Fetches total cost of ownership calculations from the TCO client and keeps the full list in the
 * shared cache under TotalCostOfOwnershipsCacheKey. Every query method reads that list through
 * GetTotalCostOfOwnerships and filters it in memory. Requesting a new calculation forces a refresh
 * of the list. When the list comes from the client rather than the cache, the entry count is sent
 * as an analytics user property. As an IUserDataCommandListener, the service preloads the list
 * silently when UserDataService initializes user data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.TotalCostOfOwnerships;
using static Torraria.Settings.Config;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;

namespace Torraria.Services.Services
{
    internal class TotalCostOfOwnershipService : ITotalCostOfOwnershipService, IUserDataCommandListener
    {
        private readonly ITcoClient _tcoClient;
        private readonly IAnalyticsService _analyticsService;
        private readonly IMapper _mapper;
        private readonly ICache _cache;


        public TotalCostOfOwnershipService(IMapper mapper, ICache cache, ITcoClient tcoClient, IAnalyticsService analyticsService)
        {
            _mapper = mapper;
            _cache = cache;
            _tcoClient = tcoClient;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// Maps the domain request to its DTO and asks the client to calculate. A null result
        /// returns null and leaves the cached list alone. On success the list is refetched, so
        /// later cached reads include the new calculation, and the single result is mapped and
        /// returned.
        /// </summary>
        public async Task<TotalCostOfOwnership> GetTotalCostOfOwnership(TotalCostOfOwnershipRequest totalCostOfOwnershipRequest)
        {
            var tco = _mapper.Map<TotalCostOfOwnershipRequestDto>(totalCostOfOwnershipRequest);
            TotalCostOfOwnershipDto tcoDto = await _tcoClient.GetTotalCostOfOwnership(tco).ConfigureAwait(false);

            if (tcoDto == null)
            {
                return null;
            }

            await GetTotalCostOfOwnerships(refresh: true).ConfigureAwait(false);
            return _mapper.Map<TotalCostOfOwnership>(tcoDto);
        }

        public async Task<IList<TotalCostOfOwnership>> GetTotalCostOfOwnerships(bool refresh = false, bool failSilently = false)
        {
            // refresh is passed through to the cache. failSilently is captured by the fetch
            // lambda, so it only affects the client call.
            GetOrFetchResponse<List<TotalCostOfOwnershipDto>> getOrFetch = await _cache.GetOrFetch(TotalCostOfOwnershipsCacheKey, () => _tcoClient.GetTotalCostOfOwnerships(failSilently: failSilently), refresh).ConfigureAwait(false);
            List<TotalCostOfOwnershipDto> tcoDtos = getOrFetch.Result;

            // A null list becomes an empty list, so callers never receive null from this method.
            if (tcoDtos == null)
            {
                return new List<TotalCostOfOwnership>();
            }

            // Only fetched lists update the analytics count; cache hits skip it.
            if (!getOrFetch.ReturnedFromCache)
            {
                SetAmountTotalCostOfOwnershipUserProperty();
            }

            return _mapper.Map<IList<TotalCostOfOwnership>>(tcoDtos);
        }

        /// <summary>
        /// Keeps entries whose plate matches exactly and that have been calculated. For example,
        /// two entries for "AB-12", one not yet calculated, give a list of one.
        /// </summary>
        public async Task<IList<TotalCostOfOwnership>> GetTotalCostOfOwnerships(string licenseplateNumber, bool refresh = false)
        {
            IList<TotalCostOfOwnership> tcos = await GetTotalCostOfOwnerships(refresh).ConfigureAwait(false);
            return tcos.Where(tco => tco.LicensePlateNumber == licenseplateNumber && tco.HasBeenCalculated).ToList();
        }

        public async Task<IList<TotalCostOfOwnership>> GetCalculatedTotalCostOfOwnerships(bool refresh = false)
        {
            IList<TotalCostOfOwnership> tcos = await GetTotalCostOfOwnerships(refresh).ConfigureAwait(false);
            return tcos.Where(tco => tco.HasBeenCalculated).ToList();
        }

        /// <summary>
        /// A null id returns null without touching the cache or client. Otherwise the result is the
        /// first calculated entry with that id, or null.
        /// </summary>
        public async Task<TotalCostOfOwnership> GetTotalCostOfOwnership(Guid? tcoId, bool refresh = false)
        {
            if (tcoId == null)
            {
                return null;
            }

            IList<TotalCostOfOwnership> tcos = await GetTotalCostOfOwnerships(refresh).ConfigureAwait(false);
            return tcos.FirstOrDefault(tco => tco.Id == tcoId && tco.HasBeenCalculated);
        }

        /// <summary>
        /// The list is already narrowed to calculated entries for the request's plate. A match then
        /// also needs equal current kilometers, yearly kilometers, expected months of possession
        /// and current months of possession. The == true turns a null list into false.
        /// </summary>
        public async Task<bool> HasTotalCostOfOwnership(TotalCostOfOwnershipRequest totalCostOfOwnershipRequest, bool refresh = false)
        {
            IList<TotalCostOfOwnership> tcos = await GetTotalCostOfOwnerships(totalCostOfOwnershipRequest.LicensePlateNumber, refresh).ConfigureAwait(false);
            bool? hasTco = tcos?.Any(tco => tco.LicensePlateNumber == totalCostOfOwnershipRequest.LicensePlateNumber &&
                                        tco.CurrentKilometers == totalCostOfOwnershipRequest.CurrentKilometers &&
                                        tco.ExpectedKilometersPerYear == totalCostOfOwnershipRequest.ExpectedKilometersPerYear &&
                                        tco.ExpectedPossessionOfCarInMonths == totalCostOfOwnershipRequest.ExpectedPossessionOfCarInMonths &&
                                        tco.CurrentCarNumberOfMonthsInPossession == totalCostOfOwnershipRequest.CurrentCarNumberOfMonthsInPossession);
            return hasTco == true;
        }

        public async Task<bool> HasTotalCostOfOwnership(string licensePlateNumber, bool refresh = false)
        {
            IList<TotalCostOfOwnership> tcos = await GetTotalCostOfOwnerships(refresh).ConfigureAwait(false);
            // Unlike the request-based overload, this counts entries whether or not they have been
            // calculated.
            return tcos?.Any(tco => tco.LicensePlateNumber == licensePlateNumber) == true;
        }

        public Task InitializeData()
        {
            // Preloads the list with failSilently set to true and refresh left false, so an
            // existing cache entry is reused.
            return GetTotalCostOfOwnerships(failSilently: true);
        }

        private void SetAmountTotalCostOfOwnershipUserProperty()
        {
            // Reads the count back from the cache entry (Item2 of TryGet), not from the fetched
            // list. A missing or null entry counts as 0.
            int amountOfTotalCostOfOwnerships = _cache.TryGet<List<TotalCostOfOwnershipDto>>(TotalCostOfOwnershipsCacheKey).Item2?.Count ?? 0;
            _analyticsService.SetUserProperty(new AmountTotalCostOfOwnershipUserProperty(amountOfTotalCostOfOwnerships));
        }
    }
}
