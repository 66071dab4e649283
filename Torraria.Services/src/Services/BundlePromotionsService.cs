/*
 * Supplies the bundle promotions for a product bundle type and marks one of them as popular.
 * Promotions come first from the bundle switches in remote configuration; when those yield null or
 * an empty list, they are fetched from the promotions client through the cache, with the user's
 * tier subscription status in the request. Either way, a position read from a second remote
 * configuration entry sets ShowPopularRibbon on the element at that 1-based position before the
 * list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Bundles;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
	public class BundlePromotionsService : IBundlePromotionsService
	{
		private readonly ICache _cache;
		private readonly IBundlePromotionsClient _bundlePromotionsClient;
		private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
		private readonly IRemoteConfigurationService _remoteConfigurationService;
		private readonly IProductBundlesService _productBundlesService;

		public BundlePromotionsService(ICache cache, IBundlePromotionsClient bundlePromotionsClient, ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
			IRemoteConfigurationService remoteConfigurationService, IProductBundlesService productBundlesService)
		{
			_cache = cache;
			_bundlePromotionsClient = bundlePromotionsClient;
			_torrariaTierSubscriptionService = torrariaTierSubscriptionService;
			_remoteConfigurationService = remoteConfigurationService;
			_productBundlesService = productBundlesService;
		}

		public Task<List<BundlePromotion>> GetBundlePromotions(string productCode, bool refresh = false)
		{
			// The product code is first resolved to its bundle type, then the type-based overload
			// does all the work.
			var bundleType = _productBundlesService.GetProductBundleType(productCode);
			return GetBundlePromotions(bundleType, refresh);
		}

		public async Task<List<BundlePromotion>> GetBundlePromotions(ProductBundleType productBundleType, bool refresh = false)
		{
			var bundlePromotions = await GetFirebaseBundlePromotions(productBundleType).ConfigureAwait(false);
			// An empty remote list is treated like a missing one, so the client fallback runs.
			if(bundlePromotions == null || !bundlePromotions.Any())
			{
				// The subscription check is made only on this fallback path.
				var request = new GetBundlePromotionsRequest()
				{
					ProductBundleType = productBundleType,
					HasTorrariaPlusSubscription = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription().ConfigureAwait(false)
				};

				// The key embeds the bundle type, so each type has its own cache entry; the
				// subscription flag in the request is not part of the key.
				var tryGet = await _cache.GetOrFetch<GetBundlePromotionsResponse>(string.Format(Config.GetBundlePromotionsCacheKey, productBundleType),
					() => _bundlePromotionsClient.GetBundlePromotions(request), refresh, Config.GetBundlePromotionsHoursCached).ConfigureAwait(false);

				// A null result becomes an empty list, so the ribbon step always receives a list.
				bundlePromotions = tryGet.Result?.BundlePromotions ?? new List<BundlePromotion>();
			}

			//set the bundle with Popular ribbon
			await SetBundlePopularRibbon(bundlePromotions, productBundleType).ConfigureAwait(false);

			return bundlePromotions;
		}

		private async Task<List<BundlePromotion>> GetFirebaseBundlePromotions(ProductBundleType productBundleType)
		{
			var bundlePromotionsConfig = await _remoteConfigurationService.GetAsync<BundlesSwitchConfig>().ConfigureAwait(false);
			if(bundlePromotionsConfig?.BundleSwitches == null || !bundlePromotionsConfig.BundleSwitches.Any())
			{
				return null;
			}

			// Only the first switch for the type is used; no match returns null and triggers the
			// fallback.
			var bundleSwitch = bundlePromotionsConfig.BundleSwitches.FirstOrDefault(x => x.ProductBundleType == productBundleType);
			return bundleSwitch?.BundlePromotions;
		}

		private async Task SetBundlePopularRibbon(List<BundlePromotion> bundlePromotions, ProductBundleType productBundleType)
		{
			// For example, position 2 with three promotions flags index 1, the second element;
			// position 0 or position 4 with three promotions flags nothing.
			var bundlePopularRibbonPosition = await GetBundlePopularRibbonPosition(productBundleType).ConfigureAwait(false);
			// 1 indexed
			if(bundlePopularRibbonPosition < 1 || bundlePromotions.Count < bundlePopularRibbonPosition)
			{
				return;
			}

			var bundlePromotion = bundlePromotions.ElementAt(bundlePopularRibbonPosition - 1);
			bundlePromotion.ShowPopularRibbon = true;
		}

		private Task<BundlePopularRibbonPositionConfig> GetBundlePopularRibbonPositionConfig()
		{
			return _remoteConfigurationService.GetAsync<BundlePopularRibbonPositionConfig>();
		}

		public async Task<int> GetBundlePopularRibbonPosition(ProductBundleType productBundleType)
		{
			var bundlePopularRibbonPositionConfig = await GetBundlePopularRibbonPositionConfig().ConfigureAwait(false);
			// Returns 0 when the config, its position list or a matching entry is missing, and 0
			// leaves every ribbon unset.
			return bundlePopularRibbonPositionConfig?.BundlePopularRibbonPositions?.FirstOrDefault(x => x.ProductBundleType == productBundleType)?.Position ?? 0;
		}
	}
}
