/*
 * Keeps the user's custom report configurations in the shared cache as DTOs and the default report
 * title in preferences. Reads go through GetOrFetch, which calls the custom report client on a
 * miss, an expired entry or a forced refresh, then sort the list by title before it is mapped to
 * domain models. Each read also drops the stored default title once no report carries it. Updates
 * go to the server first, and only a successful one triggers a forced refetch, whereas
 * AddCustomReport appends to the cached list locally without any server call.
 */
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CustomReportConfigurations;
using Torraria.Dto.CustomReportConfigurations;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Services.Caching
{
    public class CustomReportCache : ICustomReportCache
    {
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IPreferencesCache _preferencesCache;
        private readonly ICustomReportClient _customReportClient;

        public string CustomReportsCacheKey => Config.CustomReportsCacheKey;

        public string DefaultCustomReportTitleCacheKey => Config.DefaultCustomReportTitleCacheKey;

        public CustomReportCache(ICache cache, IPreferencesCache preferencesCache, IMapper mapper, ICustomReportClient customReportClient)
        {
            _cache = cache;
            _preferencesCache = preferencesCache;
            _mapper = mapper;
            _customReportClient = customReportClient;
        }

        public void AddCustomReport(CustomReport customReport)
        {
            // A null report is ignored, leaving the cached list untouched.
            if (customReport is null)
            {
                return;
            }

            var customReportDto = _mapper.Map<CustomReportDto>(customReport);

            // The list is null when nothing is cached or the stored value could not be read; in
            // that case a new one-item list is started instead.
            var (itemsExist, customReportDtos) = _cache.TryGet<IList<CustomReportDto>>(CustomReportsCacheKey);

            if (customReportDtos != null)
            {
                customReportDtos.Add(customReportDto);
            }
            else
            {
                customReportDtos = new List<CustomReportDto> { customReportDto };
            }

            // The whole list is written back with the cache's default lifetime, not
            // HoursCustomReportsCached, and cache listeners receive the new list.
            _cache.Insert(CustomReportsCacheKey, customReportDtos);
        }

        public void SetDefaultCustomReportTitle(string title) => _preferencesCache.Insert(DefaultCustomReportTitleCacheKey, title, true);

        public void RemoveDefaultCustomReportTitle() => _preferencesCache.Remove(DefaultCustomReportTitleCacheKey);

        public string GetDefaultCustomReportTitle() => _preferencesCache.Get(DefaultCustomReportTitleCacheKey);

        private async Task<IList<CustomReportDto>> GetCustomReportDtos(bool refresh = false, bool failSilently = false)
        {
            // With refresh set, the cached copy is skipped; a null result from the client is not
            // stored, because Insert ignores null, so the next read fetches again.
            var getOrFetch = await _cache.GetOrFetch(
                CustomReportsCacheKey,
                () => _customReportClient.GetCustomReports(failSilently),
                refresh,
                Config.HoursCustomReportsCached).ConfigureAwait(false);

            var customReportDtos = getOrFetch.Result;

            // A null fetch result becomes an empty list, so callers always get a list.
            if (customReportDtos == null)
            {
                return new List<CustomReportDto>();
            }

            // Sorting builds a new list, so the cached list keeps its original order.
            return customReportDtos.OrderBy(cr => cr.Title).ToList();
        }

        public async Task<IList<CustomReport>> GetCustomReports(bool refresh = false, bool failSilently = false)
        {
            var customReportDtos = await GetCustomReportDtos(refresh, failSilently).ConfigureAwait(false);

            if (customReportDtos == null)
            {
                RemoveDefaultCustomReportTitle();
                return new List<CustomReport>();
            }

            var defaultReportTitle = GetDefaultCustomReportTitle();

            // For example, a stored default "Fleet" with only "Costs" returned is cleared; an
            // empty list clears any stored title.
            if (!string.IsNullOrEmpty(defaultReportTitle) && !customReportDtos.Any(cr => cr.Title == defaultReportTitle))
            {
                RemoveDefaultCustomReportTitle();
            }

            return _mapper.Map<IList<CustomReport>>(customReportDtos);
        }

        public async Task<bool> UpdateCustomReport(CustomReport customReport)
        {
            var customReportDto = _mapper.Map<CustomReportDto>(customReport);

            // The server is updated first; on failure the cache is left as it was.
            var updated = await _customReportClient.UpdateCustomReport(customReportDto).ConfigureAwait(false);

            if (!updated)
            {
                return false;
            }

            // The forced fetch replaces the cached list with the server's copy after the change;
            // its return value is not needed here.
            await GetCustomReportDtos(refresh: true).ConfigureAwait(false);

            return true;
        }
    }
}
