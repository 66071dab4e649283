/*
 * Builds the purchase-promotion model shown with a buy button for one product code, falling back
 * to a plain model when no active promotion is found. The public method asks the promotion service
 * for an active promotion. On success, the promotion's title, codes, dates and custom button text
 * feed the shared model builder. On failure, the builder gets empty texts, the original code alone
 * and MinValue dates. The builder turns the dates into a localised countdown text and picks a
 * translated default button label when none is given.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain;
using Torraria.Domain.Contracts;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.PurchasePromotions.Dtos;
using Torraria.Services.Features.PurchasePromotions.Services;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.Features.ProductPurchasePromotions.Services
{
    internal sealed class ProductPurchasePromotionsModelService : IProductPurchasePromotionsModelService
    {
        private readonly IDateTimeService                    _dateTimeService;
        private readonly ILocalizationService                     _localizationService;
        private readonly IProductPurchasePromotionsService   _productPurchasePromotionsService;
        private readonly IProductsService                    _productsService;
        public ProductPurchasePromotionsModelService
        (
            IProductPurchasePromotionsService productPurchasePromotionsService,
            IDateTimeService                  dateTimeService,
            IProductsService                  productsService,
            ILocalizationService                   localizationService)
        {
            _productPurchasePromotionsService = productPurchasePromotionsService;
            _dateTimeService                  = dateTimeService;
            _productsService                  = productsService;
            _localizationService                   = localizationService;
        }

        public async Task<Result<IProductPurchasePromotionModel>> GetPurchasePromotionOrDefaultModel
        (
            string productCode,
            IMvxAsyncCommand buyCommand,
            string buttonText = null)
        {
            // Null or empty codes fail before any service call.
            if (string.IsNullOrEmpty(productCode))
                return Result.Fail<IProductPurchasePromotionModel>("Product code is null or empty");
            
            var productPurchasePromotion = await _productPurchasePromotionsService.GetActiveProductPurchasePromotion(productCode, false);
            // The caller's buttonText is used only in the fallback below; an active promotion
            // supplies its own CustomButtonText instead.
            if (!productPurchasePromotion.IsFailure)
                return await GetPurchasePromotionModel(productPurchasePromotion.Value, buyCommand);

            // MinValue dates make GetOfferEndsText return an empty string, so the fallback model
            // shows no countdown.
            return await GetPurchasePromotionModel
            (
                string.Empty,
                productCode,
                string.Empty,
                DateTime.MinValue,
                DateTime.MinValue,
                buyCommand,
                buttonText
            );
        }

        private async Task<Result<IProductPurchasePromotionModel>> GetPurchasePromotionModel
        (
            IProductPurchasePromotion productPurchasePromotion,
            IMvxAsyncCommand          buyCommand)
        {
            return await GetPurchasePromotionModel
            (
                productPurchasePromotion.Title,
                productPurchasePromotion.ProductCode,
                productPurchasePromotion.ProductCodeSale,
                productPurchasePromotion.StartDate,
                productPurchasePromotion.EndDate,
                buyCommand,
                productPurchasePromotion.CustomButtonText
            );
        }

        /// <summary>
        /// Both prices are left empty here. Only the title, end text, product codes, command and
        /// button text carry data.
        /// </summary>
        private async Task<Result<IProductPurchasePromotionModel>> GetPurchasePromotionModel
        (
            string        title,
            string        originalProductCode,
            string        saleProductCode,
            DateTime      startDate,
            DateTime      endDate,
            IMvxAsyncCommand buyCommand,
            string        customButtonText)
        {
            // An empty or null custom text is replaced by the translated BuyPremium string from
            // AppResources. This builder always returns Ok, so failure comes only from the empty
            // code check.
            return Result.Ok<IProductPurchasePromotionModel>(new ProductPurchasePromotionModel(
                title,
                GetOfferEndsText(startDate, endDate),
                string.Empty,
                string.Empty,
                originalProductCode,
                saleProductCode,
                buyCommand,
                string.IsNullOrEmpty(customButtonText) ? _localizationService.Translate("BuyPremium", "AppResources") : customButtonText));
        }

        private string GetOfferEndsText(DateTime startDate, DateTime endDate)
        {
            // MinValue on either date marks the absence of a promotion period.
            if (startDate == DateTime.MinValue || endDate == DateTime.MinValue)
                return string.Empty;
            
            var now = _dateTimeService.GetDateTimeNow();
            // Both bounds are strict, so no text is shown at exactly the start or end time.
            if (!(startDate < now && endDate > now))
                return string.Empty;
            
            // Days and Hours are the TimeSpan components, not totals: with 2 days, 5 hours and 30
            // minutes left, the format gets 2 and 5. The current time is read again here, so these
            // values can differ slightly from the window check above.
            var refreshDeltaDays   = (endDate - _dateTimeService.GetDateTimeNow()).Days;
            var refreshDeltaHours  = (endDate - _dateTimeService.GetDateTimeNow()).Hours;

            return string.Format(_localizationService.Translate("PremiumPricePromotionEnds", "AppResources"), refreshDeltaDays, refreshDeltaHours);
        }
    }
}
