/*
 * Works out which purchase promotions from the remote configuration apply right now.
 * GetProductPurchasePromotions loads the configured list and casts it to the interface.
 * GetActiveProductPurchasePromotions keeps the promotions that have not ended and are allowed on
 * today's weekday. GetActiveProductPurchasePromotion then picks the one for a product code. Each
 * step returns a Result and passes a failure upward with its error text, so an empty list also
 * comes back as a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.PurchasePromotions.Configurations;
using Torraria.Services.Features.PurchasePromotions.Dtos;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using JetBrains.Annotations;

namespace Torraria.Services.Features.PurchasePromotions.Services
{
    [UsedImplicitly]
    internal sealed class ProductPurchasePromotionsService : IProductPurchasePromotionsService
    {
        private readonly IDateTimeService _dateTimeService;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IRemoteConfigurationService _remoteConfigurationService;

        public ProductPurchasePromotionsService(
            IRemoteConfigurationService remoteConfigurationService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService,
            IDateTimeService dateTimeService)
        {
            _remoteConfigurationService = remoteConfigurationService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _dateTimeService = dateTimeService;
        }

        public async Task<Result<IProductPurchasePromotion>> GetActiveProductPurchasePromotion(string productId, bool ignoreTierSubscription = false)
        {
            // Blank ids fail before any configuration is loaded.
            if (string.IsNullOrWhiteSpace(productId))
            {
                return Result.Fail<IProductPurchasePromotion>("product code is null or empty or whitespace");
            }

            Result<IEnumerable<IProductPurchasePromotion>> promotions = await GetActiveProductPurchasePromotions(ignoreTierSubscription).ConfigureAwait(false);
            if (promotions.IsFailure)
            {
                return Result.Fail<IProductPurchasePromotion>(promotions.Error);
            }

            // Matches ProductCode exactly and case-sensitively. When several promotions share a
            // code, the first in configuration order wins.
            IProductPurchasePromotion promotion = promotions.Value.FirstOrDefault(x => x.ProductCode == productId);
            return promotion == null ? Result.Fail<IProductPurchasePromotion>($"No product purchase promotion found for productId: {productId}") : Result.Ok(promotion);
        }

        public async Task<Result<IEnumerable<IProductPurchasePromotion>>> GetActiveProductPurchasePromotions(bool ignoreTierSubscription = false)
        {
            Result<List<IProductPurchasePromotion>> promotions = await GetProductPurchasePromotions(ignoreTierSubscription).ConfigureAwait(false);
            if (promotions.IsFailure)
            {
                return Result.Fail<IEnumerable<IProductPurchasePromotion>>(promotions.Error);
            }

            // An EndDate equal to the current time still counts as active, while one a second
            // earlier does not. The weekday filter is applied after that.
            List<IProductPurchasePromotion> activePromotions = promotions.Value.Where(x => x.EndDate >= _dateTimeService.GetDateTimeNow() && IsPromotionActiveByTz(x)).ToList();
            // An empty result after filtering is reported as a failure, not as an empty success.
            return !activePromotions.Any() ? Result.Fail<IEnumerable<IProductPurchasePromotion>>("No product purchase promotions found") : Result.Ok(activePromotions.AsEnumerable());
        }

        private async Task<Result<List<IProductPurchasePromotion>>> GetProductPurchasePromotions(bool ignoreTierSubscription = false)
        {
            // The subscription is looked up only when ignoreTierSubscription is true, and an
            // active subscription then yields a failure with no promotions. When the flag is
            // false, promotions are returned whatever the subscription state.
            if (ignoreTierSubscription)
            {
                bool hasActiveSubscription = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription().ConfigureAwait(false);
                if (hasActiveSubscription)
                {
                    return Result.Fail<List<IProductPurchasePromotion>>("User already has a subscription");
                }
            }

            ProductsPurchasePromotionsConfig config = await _remoteConfigurationService.GetAsync<ProductsPurchasePromotionsConfig>().ConfigureAwait(false);

            if (config == null)
            {
                return Result.Fail<List<IProductPurchasePromotion>>("No config found");
            }

            // The cast works because ProductPurchasePromotion implements
            // IProductPurchasePromotion. A missing products key leaves the list null, and the next
            // line handles that.
            List<IProductPurchasePromotion> purchasePromotions = config.ProductPurchasePromotions?.Cast<IProductPurchasePromotion>().ToList();

            return purchasePromotions == null || !purchasePromotions.Any() ? Result.Fail<List<IProductPurchasePromotion>>("No product purchase promotions found") : Result.Ok(purchasePromotions);
        }

        private bool IsPromotionActiveByTz(IProductPurchasePromotion productPurchasePromotion)
        {
            // No listed days means the promotion is valid every day.
            if (!productPurchasePromotion.ExclusiveDaysOnly.Any())
            {
                return true;
            }

            // The weekday and the EndDate comparison both come from IDateTimeService. For example,
            // a promotion limited to Saturday and Sunday passes only on those days.
            DayOfWeek dayOfWeekNow = _dateTimeService.GetDayOfWeekNow();
            return productPurchasePromotion.ExclusiveDaysOnly.Any(x => x == dayOfWeekNow);
        }
    }
}
