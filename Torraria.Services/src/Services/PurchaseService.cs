/*
 * Shared base for purchase services. It turns a checkout item into a payment request, clears the
 * caches a purchase makes stale, and picks the store product id for the running platform. Payment
 * requests resolve the product through the products service, so its subscription discount and
 * remote product switching decide which product id is charged. Cache clearing is chosen by product
 * category: each purchase drops the orders cache plus the entries its category feeds. Derived
 * services such as the bundle service call the protected members after purchases or credit use.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Orders;
using Torraria.Domain.Payments;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
    public abstract class PurchaseService 
    {
        protected readonly IProductsService ProductsService;
        private readonly IMapper _mapper;
        private readonly IPaymentClient _paymentClient;
        private readonly ICache _cache;
        private readonly IAppPlatform _appPlatform;
        private readonly ICarReportCache _carReportCache;

        public PurchaseService(
            IProductsService productsService,
            IMapper mapper,
            IPaymentClient paymentClient,
            ICache cache,
            IAppPlatform appPlatform,
            ICarReportCache carReportCache)
        {
            ProductsService = productsService;
            _mapper = mapper;
            _paymentClient = paymentClient;
            _cache = cache;
            _appPlatform = appPlatform;
            _carReportCache = carReportCache;
        }

        /// <summary>
        /// Returns null when the checkout item is null or its product code resolves to no product,
        /// so callers must handle a null response. The product id sent may belong to a discount or
        /// switched product rather than the code's own product.
        /// </summary>
        public async Task<PaymentResponse> GetPaymentResponse(CheckoutItem checkoutItem,
            PaymentMechanism paymentMechanism)
        {
            if (checkoutItem == null)
            {
                return null;
            }

            var product = await ProductsService.GetProduct(checkoutItem.ProductCode).ConfigureAwait(false);

            if (product == null)
            {
                return null;
            }

            var paymentRequest =
                new PaymentRequest(product.Id, paymentMechanism, checkoutItem.LicensePlateNumber);

            if (paymentRequest == null)
            {
                return null;
            }

            // The domain request is mapped to a DTO, sent through the payment client, and the
            // reply is mapped back to a PaymentResponse.
            var paymentRequestDto = _mapper.Map<PaymentRequestDto>(paymentRequest);

            var paymentRequestResponseDto = await _paymentClient.GetPaymentRequest(paymentRequestDto).ConfigureAwait(false);

            return _mapper.Map<PaymentResponse>(paymentRequestResponseDto);
        }

        /// <summary>
        /// The categories are checked in order and the first match wins. A matched category always
        /// clears the orders cache. Only premium, TCO and kilometer check purchases also clear the
        /// car report cache for the plate. An empty or null code clears only that plate's car
        /// report cache.
        /// </summary>
        protected void RemoveProductCacheData(string productCode, string licensePlateNumber = "")
        {
            if (string.IsNullOrEmpty(productCode))
            {
                // There is no productCode, usually at a forced validated for premium user.
                _carReportCache.RemoveCarReportCache(licensePlateNumber);
                return;
            }
            
            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                // buying regular or discount premium report and forcing report to be validated!
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.PremiumListCacheKey);
                _cache.Remove(Config.ProductBundlesCacheKey);
                _carReportCache.RemoveCarReportCache(licensePlateNumber);
            }
            else if (ProductCodes.IsTcoProduct(productCode))
            {
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.TotalCostOfOwnershipsCacheKey);
                _cache.Remove(Config.ProductBundlesCacheKey);
                _carReportCache.RemoveCarReportCache(licensePlateNumber);
            }
            else if (ProductCodes.IsKilometerCheckProduct(productCode))
            {
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.KilometerChecksCacheKey);
                _cache.Remove(Config.ProductBundlesCacheKey);
                _carReportCache.RemoveCarReportCache(licensePlateNumber);
            }
            else if (ProductCodes.IsTorrariaTierProduct(productCode))
            {
                // Torraria Tier subscriptions / membership
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.TorrariaTierSubscriptionCacheKey);
                _cache.Remove(Config.TorrariaPlusPromotionCacheKey);
                _cache.Remove(Config.CustomReportsCacheKey);
            }
            else if (ProductCodes.IsBundleProduct(productCode))
            {
                // Premium report pack, TCO report pack
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.ProductBundlesCacheKey);
            }
            else if (ProductCodes.IsMarketValuationProduct(productCode))
            {
                _cache.Remove(Config.OrdersCacheKey);
                _cache.Remove(Config.MarketValuationsCacheKey);
                _cache.Remove(Config.ProductBundlesCacheKey);
            }
            else if (Config.Environment != Config.ProdEnvironment)
            {
                // for safety reasons: signal if in debug about this error else leave it relaxed.
                throw new NotImplementedException("RemoveProductCacheData does not implement product: " + productCode);
            }
        }

        /// <summary>
        /// Picks the first order line that has a non-empty id for the current platform's store and
        /// returns that id. It throws when no line has one and throws NotSupportedException on any
        /// other platform. paymentResponse and its Order must be non-null.
        /// </summary>
        protected string GetStoreProductCode(PaymentResponse paymentResponse)
        {
            if (_appPlatform.Platform == Platform.Android)
            {
                var orderLine = paymentResponse.Order.OrderLines.FirstOrDefault(ol =>
                    !string.IsNullOrEmpty(ol.PlayStoreProductId));

                if (string.IsNullOrEmpty(orderLine?.PlayStoreProductId))
                {
                    throw new ArgumentNullException("Expecting a PlayStoreProductId");
                }

                return orderLine.PlayStoreProductId;
            }

            if (_appPlatform.Platform == Platform.Ios)
            {
                var orderLine = paymentResponse.Order.OrderLines.FirstOrDefault(ol =>
                    !string.IsNullOrEmpty(ol.AppStoreProductId));

                if (string.IsNullOrEmpty(orderLine?.AppStoreProductId))
                {
                    throw new ArgumentNullException("Expecting an AppStoreProductId");
                }

                return orderLine.AppStoreProductId;
            }

            throw new NotSupportedException($"App platform not supported: '{_appPlatform.Platform}'");
        }
    }
}
