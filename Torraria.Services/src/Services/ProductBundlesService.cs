/*
 * Caches the user's product bundles (credit packs) under one cache key, maps them to domain
 * bundles and spends bundle credit on a single product for a license plate. GetProductBundles is
 * the hub, and every other method reads through it. A cache hit skips the client call, and
 * refresh=true forces a fetch. After a fresh fetch, the remaining and purchased credit counts are
 * pushed to analytics. Consuming credit maps the product code to a bundle type, checks for credit
 * and calls the client. It then clears related cache entries through the base class and refetches,
 * so later reads see the new counts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Domain.Models.Payments;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using Torraria.Services.Services.Contracts;
using System;
using Torraria.Domain;

namespace Torraria.Services.Services
{
    public class ProductBundlesService : PurchaseService, IProductBundlesService, IUserDataCommandListener
    {
        private readonly IProductBundlesClient _productBundlesClient;
        private readonly IAnalyticsService _analyticsService;
        private readonly ICache _cache;
        private readonly IMapper _mapper;

        public ProductBundlesService(
            IProductsService productsService,
            IMapper mapper,
            IPaymentClient paymentClient,
            ICache cache,
            IAppPlatform appPlatform,
            ICarReportCache carReportCache,
            IProductBundlesClient productBundlesClient,
            IAnalyticsService analyticsService) : base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _productBundlesClient = productBundlesClient;
            _analyticsService = analyticsService;
            _cache = cache;
            _mapper = mapper;
        }

        /// <summary>
        /// Returns an empty list, never null, when the fetch yields null or no items, and skips the
        /// analytics update in that case. refresh bypasses the cache. failSilently is only handed
        /// on to the client call.
        /// </summary>
        public async Task<List<ProductBundle>> GetProductBundles(bool refresh = false, bool failSilently = false)
        {
            var tryGet = await _cache.GetOrFetch(Config.ProductBundlesCacheKey,
                () => _productBundlesClient.GetProductBundles(failSilently),
                refresh
            ).ConfigureAwait(false);

            var productBundleDtos = tryGet.Result;

            if (productBundleDtos == null || !productBundleDtos.Any())
            {
                return new List<ProductBundle>();
            }

            // Analytics properties are updated only when the list came from the client, not on
            // every cache hit. SetCreditUserProperties reads the list back from the cache by the
            // same key rather than using tryGet.
            if (!tryGet.ReturnedFromCache)
            {
                SetCreditUserProperties();
            }

            return productBundleDtos?.Select(pb => _mapper.Map<ProductBundle>(pb))?.ToList();
        }

        public Task<ProductBundle> GetProductBundleFromSingleProduct(string productCode)
        {
            var productBundleType = GetProductBundleType(productCode);
            return GetProductBundle(productBundleType);
        }

        /// <summary>
        /// GetProductBundleType throws for product codes outside premium, kilometer check and
        /// market valuation, and that exception reaches the caller.
        /// </summary>
        public async Task<bool> ConsumeBundleProduct(string productCode, string licensePlateNumber)
        {
            var productBundleTypeToConsume = GetProductBundleType(productCode);
            var productBundle = await GetProductBundle(productBundleTypeToConsume).ConfigureAwait(false);

            // "!= true" treats a missing bundle the same as one without credit. Both force a
            // refresh so that stale cached counts are corrected before the next attempt.
            if (productBundle?.HasCredit() != true)
            {
                await GetProductBundles(true).ConfigureAwait(false);

                return false;
            }

            var consumeProductBundleRequestDto = new ConsumeProductBundleRequestDto
            {
                ProductBundleId = productBundle.Id,
                LicensePlateNumber = licensePlateNumber
            };

            var consumed = await _productBundlesClient.ConsumeBundleProduct(
                consumeProductBundleRequestDto).ConfigureAwait(false);

            // Cache entries are cleared before the forced refetch so that orders, report and
            // bundle data all reload. The refetch also repopulates the bundle cache that
            // RemoveProductCacheData may just have removed.
            if (consumed)
            {
                RemoveProductCacheData(productCode, licensePlateNumber);
                await GetProductBundles(true).ConfigureAwait(false);
            }

            return consumed;
        }

        /// <summary>
        /// The checks run in order and the first match wins, for example a single premium report
        /// code gives Premium. Any code matching none of them throws, which also makes
        /// GetProductBundleFromSingleProduct throw.
        /// </summary>
        public ProductBundleType GetProductBundleType(string productCode)
        {
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return ProductBundleType.Premium;
            }
            else if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                return ProductBundleType.KilometerCheck;
            }
            
            else if(ProductCodes.IsMarketValuationProduct(productCode))
            {
                return ProductBundleType.MarketValuation;
            }
            else
            {
                throw new NotImplementedException("ConsumeBundleProduct does not implement product code: " + productCode);
            }
        }

        /// <summary>
        /// Reads through the cached list and returns the first bundle of the requested type, or
        /// null when the user has none.
        /// </summary>
        private async Task<ProductBundle> GetProductBundle(ProductBundleType productBundleType)
        {
            var productBundles = await GetProductBundles().ConfigureAwait(false);

            return productBundles.FirstOrDefault(pb => pb.ProductBundleType == productBundleType);
        }

        /// <summary>
        /// Warms the bundle cache without forcing a refresh, asking the client to fail silently.
        /// </summary>
        public Task InitializeData()
        {
            return GetProductBundles(false, true);
        }

        /// <summary>
        /// Only Premium and MarketValuation bundles are reported. Credits left is Quantity minus
        /// QuantityConsumed, so 10 bought and 3 used gives 7. If the cache entry is missing, the
        /// empty fallback list sets nothing.
        /// </summary>
        private void SetCreditUserProperties()
        {
            var productBundleDtoList = _cache.TryGet<List<ProductBundleDto>>(Config.ProductBundlesCacheKey).Item2 ?? new List<ProductBundleDto>();
            
            var premiumCreditBundle = productBundleDtoList.FirstOrDefault(b => b.ProductBundleType == ProductBundleType.Premium);
                
            if (premiumCreditBundle != null)
            {
                _analyticsService.SetUserProperty(new CreditsPremiumLeftUserProperty(premiumCreditBundle.Quantity - premiumCreditBundle.QuantityConsumed));
                _analyticsService.SetUserProperty(new CreditsPremiumPurchasedUserProperty(premiumCreditBundle.Quantity));
            }

            var marketValuationCreditBundle = productBundleDtoList.FirstOrDefault(b => b.ProductBundleType == ProductBundleType.MarketValuation);

            if (marketValuationCreditBundle != null)
            {
                _analyticsService.SetUserProperty(new CreditsMarketValuationLeftUserProperty(marketValuationCreditBundle.Quantity - marketValuationCreditBundle.QuantityConsumed));
                _analyticsService.SetUserProperty(new CreditsMarketValuationPurchasedUserProperty(marketValuationCreditBundle.Quantity));
            }
        }
    }
}
