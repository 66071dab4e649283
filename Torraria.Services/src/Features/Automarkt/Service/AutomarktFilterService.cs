/*
 * Keeps the user's Automarkt search filter and sort order in the preferences cache, and derives
 * the picker option lists from that filter. The getters create and store defaults when nothing is
 * stored: an empty filter, or the order "DateDesc". Updating the filter or order clears the cached
 * advertisement pages (and, for the filter, the cached count), stores the new value, and then
 * publishes AutomarktAdvertsFilterUpdatedMessage. Price, mileage and year options are bounded by
 * the opposite end of the current filter, so a minimum choice stays below the chosen maximum. Make
 * and model options only read the brands-and-models response that AutomarktService caches.
 */
using System.Collections.Generic;
using System.Linq;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Automarkt;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Features.Automarkt.Constants;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Messages;
using MvvmCross.Plugin.Messenger;
using Torraria.Services.Caching;

namespace Torraria.Services.Features.Automarkt.Service
{
    internal sealed class AutomarktFilterService : IAutomarktFilterService
    {
        private readonly ICache _cache;
        private readonly IDateTimeService _dateTimeService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IPreferencesCache _preferencesCache;


        public AutomarktFilterService(IPreferencesCache preferencesCache, ICache cache, IMvxMessenger mvxMessenger, IDateTimeService dateTimeService)
        {
            _preferencesCache = preferencesCache;
            _cache = cache;
            _mvxMessenger = mvxMessenger;
            _dateTimeService = dateTimeService;
        }

        public AutomarktAdvertisementsFilter GetFilter()
        {
            // This key must match the literal used in UpdateFilter, or updates would be stored
            // where GetFilter never reads.
            const string automarktAdvertisementsFilterCacheKey = "AutomarktAdvertisementsFilterCacheKey";

            var automarktAdvertisementsFilter = _preferencesCache.Get<AutomarktAdvertisementsFilter>(automarktAdvertisementsFilterCacheKey);
            if (automarktAdvertisementsFilter != null)
            {
                return automarktAdvertisementsFilter;
            }

            automarktAdvertisementsFilter = new AutomarktAdvertisementsFilter();
            // The default filter is stored so later reads find a stored filter instead of taking
            // this branch again.
            _preferencesCache.Insert(automarktAdvertisementsFilterCacheKey, automarktAdvertisementsFilter);

            return automarktAdvertisementsFilter;
        }

        public void UpdateFilter(AutomarktAdvertisementsFilter filter)
        {
            // AutomarktService builds page cache keys without the filter, so stale pages must be
            // dropped or the next fetch would return results for the old filter.
            RemoveAutomarktAdvertisementsCache();

            // This is the count cache key used by AutomarktService, which also does not encode the
            // filter; leaving it would show the old count.
            _cache.Remove("AutomarktAdvertisementsFilterCountCacheKey");
            _preferencesCache.Insert("AutomarktAdvertisementsFilterCacheKey", filter);

            // Publishing after the insert means handlers that call GetFilter see the new filter.
            _mvxMessenger.Publish(new AutomarktAdvertsFilterUpdatedMessage(this));
        }

        public void UpdateOrder(string order)
        {
            // The count entry is kept here because changing the sort order does not change how
            // many adverts match.
            RemoveAutomarktAdvertisementsCache();

            // A null order falls back to the same "DateDesc" default that GetOrder uses.
            _preferencesCache.Insert("AutomarktAdvertisementsOrderCacheKey", order ?? "DateDesc");

            _mvxMessenger.Publish(new AutomarktAdvertsFilterUpdatedMessage(this));
        }

        public string GetOrder()
        {
            const string cacheKey = "AutomarktAdvertisementsOrderCacheKey";

            var order = _preferencesCache.Get(cacheKey);
            // An empty stored string is treated like a missing one and replaced by the default.
            if (!string.IsNullOrEmpty(order))
            {
                return order;
            }

            order = "DateDesc";

            _preferencesCache.Insert(cacheKey, order);

            return order;
        }

        public List<int> GetMinimumPriceOptions()
        {
            var filters = GetFilter();

            var minimumPriceOptions = new List<int>();
            // Integer division floors the maximum to whole thousands, and the loop stops one step
            // below it. For example, MaxPrice 20500 gives 20, so the options are 1000 to 19000.
            // With no maximum the options are 1000 to 99000, and a MaxPrice below 2000 yields an
            // empty list.
            var maxIncrements = (filters.MaxPrice ?? 100000) / 1000;
            for (var i = 1; i < maxIncrements; i++)
            {
                minimumPriceOptions.Add(i * 1000);
            }

            return minimumPriceOptions;
        }

        public List<int> GetMaximumPriceOptions()
        {
            var filters = GetFilter();

            var maximumPriceOptions = new List<int>();
            // The start is one step above the floored minimum, capped at 99000. For example,
            // MinPrice 5500 gives 5 + 1 = 6, so the options are 6000 to 99000, returned largest
            // first. A MinPrice of 99000 or more yields an empty list.
            for (var i = (filters.MinPrice ?? 0) / 1000 + 1; i <= 99; i++)
            {
                maximumPriceOptions.Add(i * 1000);
            }

            return maximumPriceOptions.OrderByDescending(x => x).ToList();
        }

        public List<int> GetMinimumMileageOptions()
        {
            var filters = GetFilter();

            // With a maximum, one step is subtracted so the maximum itself is excluded:
            // MaxKilometers 50000 gives 10 - 1 = 9 options, 5000 to 45000. With no maximum, all 40
            // options from 5000 to 200000 are offered.
            var numberOfMileageOptions = (filters.MaxKilometers.HasValue ? filters.MaxKilometers.Value : 200000) / 5000;
            numberOfMileageOptions += filters.MaxKilometers.HasValue ? -1 : 0;

            var minimumMileageOptions = new List<int>();
            for (var i = 1; i <= numberOfMileageOptions; i++)
            {
                minimumMileageOptions.Add(i * 5000);
            }

            return minimumMileageOptions;
        }

        public List<int> GetMaximumMileageOptions()
        {
            var filters = GetFilter();

            // Flooring to 5000 steps and adding one skips the minimum itself. For example,
            // MinKilometers 22000 gives 4 + 1 = 5, so the options run from 25000 up to 200000,
            // returned largest first.
            var minimumKilometersIncrement = (filters.MinKilometers ?? 0) / 5000 + 1;

            var maximumMileageOptions = new List<int>();
            for (var i = minimumKilometersIncrement; i <= 40; i++)
            {
                maximumMileageOptions.Add(i * 5000);
            }

            return maximumMileageOptions.OrderByDescending(x => x).ToList();
        }

        public List<int> GetMinimumConstructionYearOptions()
        {
            var filters = GetFilter();

            var currentYear = _dateTimeService.GetDateTimeNow().Year;

            var minimumConstructionOptions = new List<int>();
            // The years run from 1900 up to one year before the chosen maximum. For example, a
            // maximum of 2000 gives 100 entries, 1999 down to 1900. With no maximum, the list ends
            // at the year before the current one.
            var maxYears = (filters.MaxConstructionYear != null ? filters.MaxConstructionYear.Value : currentYear) - 1900;
            for (var i = 0; i < maxYears; i++)
            {
                minimumConstructionOptions.Add(1900 + i);
            }

            return minimumConstructionOptions.OrderByDescending(x => x).ToList();
        }

        public List<int> GetMaximumConstructionYearOptions()
        {
            var filters = GetFilter();

            var currentYear = _dateTimeService.GetDateTimeNow().Year;

            var maximumConstructionOptions = new List<int>();
            // The years run from the current year down to one year after the chosen minimum. For
            // example, a minimum of 1990 excludes 1990 itself. With no minimum, the list stops at
            // 1901.
            var maxYears = currentYear - (filters.MinConstructionYear != null ? filters.MinConstructionYear.Value : 1900);
            for (var i = 0; i < maxYears; i++)
            {
                maximumConstructionOptions.Add(currentYear - i);
            }

            return maximumConstructionOptions.OrderByDescending(x => x).ToList();
        }

        public List<string> GetMakeOptions()
        {
            const string automarktBrandsAndModelsCacheKey = "AutomarktBrandsAndModelsCacheKey";

            // This reads only the entry cached by AutomarktService.GetBrandsAndModels. Until that
            // fetch has succeeded, the picker gets an empty list.
            var brandsAndModelsResult = _cache.TryGetResult<GetAutomarktBrandsAndModelsResponse>(automarktBrandsAndModelsCacheKey);
            if (brandsAndModelsResult.Success)
            {
                return brandsAndModelsResult.Value.BrandsAndModels.Keys.ToList();
            }

            return new List<string>();
        }

        public List<string> GetModelOptions()
        {
            const string automarktBrandsAndModelsCacheKey = "AutomarktBrandsAndModelsCacheKey";

            var filters = GetFilter();

            // Models are offered only once a brand is chosen.
            if (string.IsNullOrEmpty(filters.Brand))
            {
                return new List<string>();
            }

            var brandsAndModelsResult = _cache.TryGetResult<GetAutomarktBrandsAndModelsResponse>(automarktBrandsAndModelsCacheKey);
            // The failure check comes first, so Value is never read from a failed result. An
            // unknown brand yields an empty list rather than a KeyNotFoundException.
            if (brandsAndModelsResult.IsFailure
                || !brandsAndModelsResult.Value.BrandsAndModels.ContainsKey(filters.Brand))
            {
                return new List<string>();
            }

            // Null or empty model names are left out of the picker.
            return brandsAndModelsResult.Value.BrandsAndModels[filters.Brand].Where(x => !string.IsNullOrEmpty(x)).ToList();
        }

        public List<string> GetTransmissionOptions()
        {
            return AutomarktAdvertisementTransmissionType.AllAsList;
        }

        public List<string> GetFuelOptions()
        {
            return AutomarktAdvertisementFuelType.AllAsList;
        }

        private void RemoveAutomarktAdvertisementsCache()
        {
            // Interpolating string.Empty leaves the bare prefix
            // "AutomarktAdvertisementsCacheKey:Page". Every page key contains that prefix, for
            // example "AutomarktAdvertisementsCacheKey:Page3", so all cached pages are removed.
            var cacheKey = $"AutomarktAdvertisementsCacheKey:Page{string.Empty}";
            _cache.RemoveAllContaining(cacheKey);
        }
    }
}
