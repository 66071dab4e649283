/*
 * Serves the product catalog from a cache kept for Config.HoursProductListCached hours, mapping
 * the payment client's product list to domain products. Lookup by code is the main path. A single
 * premium report code is swapped for the Torraria+ discount product when the user has an active
 * tier subscription. A code missing from the list triggers one forced refresh. A
 * remote-configuration switch table may then replace the found product with another one from the
 * same list. The fixed-code getters and the price lookup all go through this path, and the price
 * falls back to 0 when no product is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain;
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking;
using Torraria.Domain.Models;
using Torraria.Dto;
using Torraria.Dto.Orders;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    public class ProductsService : IProductsService, IUserDataCommandListener
    {
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IPaymentClient _paymentClient;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IRemoteConfigurationService _remoteConfigurationService;
        private readonly IAnalyticsService _analyticsService;

        public ProductsService(
            ICache cache, 
            IMapper mapper, 
            IPaymentClient paymentClient, 
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService, 
            IRemoteConfigurationService remoteConfigurationService,
            IAnalyticsService analyticsService)
        {
            _cache = cache;
            _mapper = mapper;
            _paymentClient = paymentClient;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _remoteConfigurationService = remoteConfigurationService;
            _analyticsService = analyticsService;
        }

        /// <summary>
        /// A null fetch result becomes an empty list, so callers can enumerate without a null
        /// check. refresh bypasses the cache.
        /// </summary>
        private async Task<IList<Product>> GetProducts(bool refresh = false, bool failSilently = false)
        {
            var getOrFetch = await _cache.GetOrFetch(Config.ProductsCacheKey,
                () => _paymentClient.GetProductList(failSilently),
                refresh,
                Config.HoursProductListCached).ConfigureAwait(false);

            var productList = getOrFetch.Result;

            if (productList == null)
            {
                return new List<Product>();
            }

            return _mapper.Map<IList<Product>>(productList);
        }

        public async Task<Product> GetProduct(string productCode, bool refresh = false)
        {
            var products = await GetProducts(refresh).ConfigureAwait(false);

            var isSinglePremiumReport = ProductCodes.IsSinglePremiumReportProduct(productCode);
            // The && short-circuit means the subscription service is queried only for single
            // premium report codes, and never forces a refresh.
            var hasActiveTorrariaPlusSubscription = isSinglePremiumReport && await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false).ConfigureAwait(false);

            if (hasActiveTorrariaPlusSubscription)
            {
                // Torraria+ is valid, adjust to TorrariaPlus premium discount product
                productCode = "torraria_plus_premium_discount";
            }

            // A miss costs one forced refresh, which also covers a swapped discount code absent
            // from the cached list. If the code is still missing, product is null and passes
            // through unchanged.
            if (products == null || !products.Any(p => p.Code == productCode))
            {
                // Get products again (refresh) if application started after products were set and missing requested one
                products = await GetProducts(true).ConfigureAwait(false);
            }

            var product = products.FirstOrDefault(p => p.Code == productCode);

            return await FirebaseSwitchProduct(products, product).ConfigureAwait(false);
        }

        /// <summary>
        /// Replaces the product only when the switch table lists its code and the target code
        /// exists in the same product list. Otherwise the original is returned. Any exception from
        /// reading remote configuration is tracked and swallowed, so the original product is
        /// returned.
        /// </summary>
        private async Task<Product> FirebaseSwitchProduct(IList<Product> products, Product product)
        {
            if (product == null || products == null)
            {
                return product;
            }

            try
            {
                // if firebase contains a product id which needs to be switched to a different product - then do so.
                var productSwitchConfig = await _remoteConfigurationService.GetAsync<ProductSwitchConfig>().ConfigureAwait(false);

                // A null config or null dictionary yields a null bool?, which GetValueOrDefault
                // turns into false.
                var productSwitchConfigContainsProduct = productSwitchConfig?.ProductSwitches?.ContainsKey(product.Code);
                if (productSwitchConfigContainsProduct.GetValueOrDefault())
                {
                    var productSwitchId = productSwitchConfig.ProductSwitches[product.Code];
                    var switchToProduct = products.FirstOrDefault(p => p.Code == productSwitchId);

                    if (switchToProduct != null)
                    {
                        product = switchToProduct;
                    }
                }
            }
            catch (Exception ex)
            {
                _analyticsService.TrackException(ex, new Dictionary<string, string>
                {
                    {nameof(FirebaseSwitchProduct), ex.Message }
                });
            }

            return product;
        }

        /// <summary>
        /// Lookup by id skips the subscription swap, the refresh-on-miss and the remote switching
        /// that the code-based overload applies.
        /// </summary>
        public async Task<Product> GetProduct(Guid productId, bool refresh = false)
        {
            var products = await GetProducts(refresh).ConfigureAwait(false);

            var productDto = products.FirstOrDefault(p => p.Id == productId);

            return _mapper.Map<Product>(productDto);
        }

        public Task<Product> GetPremiumProduct()
        {
            return GetProduct("premium");
        }

        public Task<Product> GetTcoProduct()
        {
            return GetProduct("total_cost_of_ownership");
        }

        public Task<Product> GetKilometerCheckProduct()
        {
            return GetProduct("kilometer");
        }
        
        public Task<Product> GetEnvironmentalStickerProduct()
        {
            return GetProduct("environmental_sticker");
        }

        /// <summary>
        /// Filters the cached catalog without a forced refresh, so it returns an empty list when no
        /// products are cached or fetched.
        /// </summary>
        public async Task<List<Product>> GetEnvironmentalStickerProducts()
        {
            var products = await GetProducts().ConfigureAwait(false);

            return products.Where(p => ProductCodes.IsEnvironmentalStickerProduct(p.Code)).ToList();
        }

        public Task<Product> GetMarketValuationProduct()
        {
            return GetProduct("market_valuation");
        }

        /// <summary>
        /// Uses the code lookup, so the subscription discount and remote switching decide which
        /// price is returned. An unknown code gives 0.
        /// </summary>
        public async Task<double> GetProductPrice(string productCode)
        {
            var product = await GetProduct(productCode).ConfigureAwait(false);

            return product?.Price ?? 0;
        }

        /// <summary>
        /// Warms the product cache at startup without forcing a refresh, asking the client to fail
        /// silently.
        /// </summary>
        public Task InitializeData()
        {
            return GetProducts(false, true);
        }
    }
}
