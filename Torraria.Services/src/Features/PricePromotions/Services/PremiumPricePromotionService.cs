/*
 * Assembles the premium price promotion shown to users without an active tier subscription.
 * GetPremiumPricePromotion runs a fixed chain of checks: subscription, remote config, product
 * codes, the promotion's time window, then the regular and sale product prices. Each step returns
 * a Result, and the first failure is passed on with its error text, so no later lookup runs once a
 * step fails. The class keeps no state of its own beyond the injected services.
 */
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.CarReports;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.RemoteConfiguration.Configurations;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Torraria.Services.Features.PricePromotions.Services
{
    public sealed class PremiumPricePromotionService : IPremiumPricePromotionService
    {
        private readonly IDateTimeService _dateTimeService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly ILocalizationService _localizationService;
        private readonly IProductsService _productsService;
        private readonly IRemoteConfigurationService _remoteConfigurationService;

        public PremiumPricePromotionService(
            IRemoteConfigurationService remoteConfigurationService,
            IDateTimeService dateTimeService,
            ILocalizationService localizationService,
            IProductsService productsService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService)
        {
            _remoteConfigurationService = remoteConfigurationService;
            _dateTimeService = dateTimeService;
            _localizationService = localizationService;
            _productsService = productsService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
        }

        /// <summary>
        /// Returns Ok only when every step succeeds. The result pairs the title and offer-ends text
        /// with both formatted prices and both product codes, the regular one first.
        /// </summary>
        public async Task<Result<PremiumPricePromotion>> GetPremiumPricePromotion()
        {
            if (await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(false).ConfigureAwait(false))
            {
                return Result.Fail<PremiumPricePromotion>("User already has a subscription");
            }

            PremiumPricePromotionConfig config = await _remoteConfigurationService.GetAsync<PremiumPricePromotionConfig>().ConfigureAwait(false);

            if (config == null)
            {
                return Result.Fail<PremiumPricePromotion>("No config found");
            }

            // Both codes are checked here even though GetProductPrice also rejects null, so a
            // missing code reports this message rather than the lookup's message.
            if (config.PremiumProductCode == null || config.PremiumProductCodeSale == null)
            {
                return Result.Fail<PremiumPricePromotion>("No premium product code");
            }

            Result<string> offerEnds = await GetOfferEndsText(config).ConfigureAwait(false);
            if (offerEnds.IsFailure)
            {
                return Result.Fail<PremiumPricePromotion>(offerEnds.Error);
            }

            Result<string> originalPrice = await GetProductPrice(config.PremiumProductCode).ConfigureAwait(false);
            if (originalPrice.IsFailure)
            {
                return Result.Fail<PremiumPricePromotion>(originalPrice.Error);
            }

            Result<string> salePrice = await GetProductPrice(config.PremiumProductCodeSale).ConfigureAwait(false);
            if (salePrice.IsFailure)
            {
                return Result.Fail<PremiumPricePromotion>(salePrice.Error);
            }

            return Result.Ok(new PremiumPricePromotion(config.Title, offerEnds.Value, originalPrice.Value, salePrice.Value, config.PremiumProductCode, config.PremiumProductCodeSale));
        }

        private async Task<Result<string>> GetOfferEndsText(PremiumPricePromotionConfig config)
        {
            DateTime currentTime = _dateTimeService.GetDateTimeNow();

            // Both bounds are exclusive: at exactly StartDate or EndDate the promotion counts as
            // inactive. Because EndDate defaults to DateTime.MinValue, a config without end_date
            // always fails here.
            if (config.StartDate >= currentTime || config.EndDate <= currentTime)
            {
                return Result.Fail<string>("No active price promotion");
            }
            
            // TimeSpan.Days and Hours are whole components, not totals. Example: 2 days 5 hours 40
            // minutes left gives 2 and 5, and the minutes are dropped.
            int remainingDays = (config.EndDate - _dateTimeService.GetDateTimeNow()).Days;
            int remainingHours = (config.EndDate - _dateTimeService.GetDateTimeNow()).Hours;

            // The translated resource text is a format string: days fill placeholder {0} and hours
            // fill {1}.
            return Result.Ok(string.Format(_localizationService.Translate("PremiumPricePromotionEnds", "AppResources"), remainingDays, remainingHours));
        }

        /// <summary>
        /// Looks up a product by code and returns its price as text, or a failure for a null code
        /// or an unknown product.
        /// </summary>
        private async Task<Result<string>> GetProductPrice(string productCode)
        {            
            if (productCode == null)
            {
                return Result.Fail<string>("Product code was null");
            }
            
            Product product = await _productsService.GetProduct(productCode, false).ConfigureAwait(false);
            
            if (product == null)
            {
                return Result.Fail<string>($"No product found for code: {productCode}");
            }

            // Formatted with the current culture, so separators follow the device's locale.
            return Result.Ok(product.Price.ToString(CultureInfo.CurrentCulture));
        }
    }
}
