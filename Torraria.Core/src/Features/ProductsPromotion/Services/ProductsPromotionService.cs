/*
 * Builds the list-item models for the products promotion screen from a remotely configured product
 * list. Both public methods read the config through GetProducts and return an empty list when it
 * is missing or empty. Otherwise they pass the items (all of them, or only environmental-sticker
 * products) to GetProductPromotionListItemModels, which builds one model per item in order. Each
 * model combines the item's config text with the active purchase promotion for its product code,
 * prices from the products service, a countdown text and click commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Extensions;
using Torraria.Core.Features.EnvironmentSticker.Extensions;
using Torraria.Core.Features.EnvironmentSticker.ViewModels;
using Torraria.Core.Features.ProductsPromotion.Resources;
using Torraria.Core.Features.ProductsPromotion.ViewModels;
using Torraria.Core.Services.Contracts;
using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Dto;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.ProductsPromotion.Configurations;
using Torraria.Services.Features.ProductsPromotion.Configurations.Dtos;
using Torraria.Services.Features.PurchasePromotions.Services;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Torraria.Core.Features.ProductsPromotion.Services
{
    internal sealed class ProductsPromotionService : IProductsPromotionService
    {
        private readonly IDateTimeService _dateTimeService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IProductPurchasePromotionsService _productPurchasePromotionsService;
        private readonly IProductsService _productsService;
        private readonly IRemoteConfigurationService _remoteConfigurationService;
        private readonly IUserDialogService _userDialogService;

        public ProductsPromotionService(
            IRemoteConfigurationService remoteConfigurationService,
            IMvxNavigationService navigationService,
            IDateTimeService dateTimeService,
            IProductPurchasePromotionsService productPurchasePromotionsService,
            IUserDialogService userDialogService,
            IProductsService productsService)
        {
            _remoteConfigurationService = remoteConfigurationService;
            _navigationService = navigationService;
            _dateTimeService = dateTimeService;
            _productPurchasePromotionsService = productPurchasePromotionsService;
            _userDialogService = userDialogService;
            _productsService = productsService;
        }

        /// <summary>
        /// Any config failure becomes an empty list, so callers cannot tell a missing config from
        /// one with no items.
        /// </summary>
        public async Task<List<IProductPromotionListItemModel>> GetProductsPromotions()
        {
            var productPromotions = await GetProducts();

            if (productPromotions.IsFailure)
            {
                return new List<IProductPromotionListItemModel>();
            }

            return await GetProductPromotionListItemModels(productPromotions.Value);
        }

        public async Task<List<IProductPromotionListItemModel>> GetEnvironmentStickerProductsPromotions()
        {
            var productPromotions = await GetProducts();

            if (productPromotions.IsFailure)
            {
                return new List<IProductPromotionListItemModel>();
            }

            // Filtering by product code before building models means promotion and price lookups
            // are made only for sticker products. If none match, GetProductPromotionListItemModels
            // returns an empty list from its IsNullOrEmpty check.
            var environmentStickerProductPromotions = productPromotions.Value.Where(x => ProductCodes.IsEnvironmentalStickerProduct(x.ProductCode)).ToList();

            return await GetProductPromotionListItemModels(environmentStickerProductPromotions);
        }

        private async Task<List<IProductPromotionListItemModel>> GetProductPromotionListItemModels(IReadOnlyCollection<ProductPromotionListItem> productPromotionListItems)
        {
            if (productPromotionListItems.IsNullOrEmpty())
            {
                return new List<IProductPromotionListItemModel>();
            }

            var productPromotionListItemModels = new List<IProductPromotionListItemModel>();

            // Items are awaited one after another, so the result keeps the config order. Each item
            // costs one promotion lookup and one or two price lookups.
            foreach (var productPromotionItem in productPromotionListItems)
            {
                var productPromotionListItemModel = await CreateProductPromotionListItemModel(productPromotionItem);

                productPromotionListItemModels.Add(productPromotionListItemModel);
            }

            return productPromotionListItemModels;
        }

        /// <summary>
        /// Wraps the remote config in a Result. It fails when the config is absent or its item list
        /// is null or empty, and otherwise succeeds with the config's own list.
        /// </summary>
        private async Task<Result<List<ProductPromotionListItem>>> GetProducts()
        {
            var productsPromotionConfig = await _remoteConfigurationService.GetAsync<ProductsPromotionConfig>();

            if (productsPromotionConfig == null || productsPromotionConfig.ProductPromotionListItems.IsNullOrEmpty())
            {
                return Result.Fail<List<ProductPromotionListItem>>("products promotion config is null or empty");
            }

            return Result.Ok(productsPromotionConfig.ProductPromotionListItems);
        }

        private async Task<ProductPromotionListItemModel> CreateProductPromotionListItemModel(
            ProductPromotionListItem productPromotionListItem)
        {
            // Looks up the active purchase promotion for this product, passing false as the second
            // argument. A failed result means no promotion applies, and each later step has a
            // fallback for that case.
            var purchasePromotion = await _productPurchasePromotionsService.GetActiveProductPurchasePromotion(productPromotionListItem.ProductCode, false);

            // Without a promotion the ribbon image name is empty.
            var ribbonImageName = !purchasePromotion.IsFailure
                ? purchasePromotion.Value.RibbonImageName
                : string.Empty;

            var originalProductPrice = await _productsService.GetProductPrice(productPromotionListItem.ProductCode);

            // Without a promotion the promotion price is 0 and only one price lookup is made. With
            // one, the price is read for the promotion's sale product code rather than the listed
            // code.
            var promotionPrice = purchasePromotion.IsFailure
                ? 0
                : await _productsService.GetProductPrice(purchasePromotion.Value.ProductCodeSale);

            // When the config gives no button text and there is no positive promotion price, the
            // button shows the original price instead. For example, no active promotion gives
            // promotionPrice 0, so the text becomes the formatted original price. This writes into
            // the config item itself.
            if (string.IsNullOrEmpty(productPromotionListItem.CustomButtonText) && promotionPrice <= 0)
            {
                productPromotionListItem.CustomButtonText = StringExtensions.ToDisplayInEuros(originalProductPrice, false);
            }

            var productPromotionListItemModel =
                new ProductPromotionListItemModel(
                    productPromotionListItem?.IconUrl,
                    productPromotionListItem?.ProductName,
                    productPromotionListItem?.ProductCode,
                    productPromotionListItem?.InformationText,
                    productPromotionListItem?.InformationButtonText,
                    originalProductPrice.ToDisplayInEuros(false),
                    promotionPrice.ToDisplayInEuros(false),
                    ribbonImageName,
                    GetTimeLeft(),
                    productPromotionListItem?.CustomButtonText);

            // The commands are set after construction because the click command depends on the
            // model's product code and the info command captures the model itself.
            productPromotionListItemModel.ProductClickCommand = GetProductButtonClickCommand(productPromotionListItemModel.ProductCode);

            // Shows an alert titled with the product name and carrying the information text; it
            // does not navigate.
            productPromotionListItemModel.MoreInformationClickCommand = new MvxAsyncCommand(async () =>
            {
                var alertConfig = new AlertConfig
                {
                    Title = productPromotionListItemModel.ProductName,
                    Message = productPromotionListItemModel.InformationText
                };

                await _userDialogService.AlertAsync(alertConfig);
            });

            return productPromotionListItemModel;

            // Local function that computes the countdown text from the captured purchasePromotion.
            // It returns an empty string when there is no promotion or when the promotion is not
            // running now.
            string GetTimeLeft()
            {
                if (purchasePromotion.IsFailure)
                {
                    return string.Empty;
                }

                var endDate = purchasePromotion.Value.EndDate;
                var dateTimeNow = _dateTimeService.GetDateTimeNow();

                //Check is date in the range.
                var hasPromotionStarted = purchasePromotion.Value.StartDate < dateTimeNow;
                var hasPromotionEnded = endDate > dateTimeNow;

                // Running means the start is strictly before now and the end strictly after now,
                // so a promotion that starts or ends exactly now shows no countdown.
                var hasPromotionStartedAndNotEnded = hasPromotionStarted && hasPromotionEnded;

                if (!hasPromotionStartedAndNotEnded)
                {
                    return string.Empty;
                }

                // Days and Hours are the whole-day part and the remaining-hour part of the time
                // left. An end 2 days, 5 hours and 30 minutes away gives 2 and 5, and the minutes
                // are dropped.
                var endsInDays = (endDate - _dateTimeService.GetDateTimeNow()).Days;
                var endsInHours = (endDate - _dateTimeService.GetDateTimeNow()).Hours;
                return string.Format(ProductsPromotionResources.ProductPromotionEnds, endsInDays, endsInHours);
            }
        }

        /// <summary>
        /// Chooses the product click action by product code. Environmental-sticker codes get a
        /// command that resolves the sticker type from the code and navigates to the sticker screen
        /// with that type as the parameter.
        /// </summary>
        private IMvxAsyncCommand GetProductButtonClickCommand(string productCode)
        {
            if (ProductCodes.IsEnvironmentalStickerProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                    var stickerType = EnvironmentStickerExtensions.GetEnvironmentStickerType(productCode);

                    var environmentStickerViewModelParameter = new EnvironmentStickerViewModelParameter
                    {
                        EnvironmentStickerType = stickerType
                    };

                    await _navigationService.Navigate<EnvironmentStickerViewModel,
                        EnvironmentStickerViewModelParameter>(environmentStickerViewModelParameter);
                });
            }

            if (ProductCodes.IsSinglePremiumReportProduct(productCode))
            {
                return new MvxAsyncCommand(async () =>
                {
                });
            }

            return null;
        }
    }
}
