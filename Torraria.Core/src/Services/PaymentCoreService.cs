/*
 * Starts an in-app purchase for a product, given by id or by code, and sends it down the payment
 * path of the running platform. The Guid overload first looks up the product through the products
 * service, then calls the code-based overload. On iOS the purchase goes straight to the App Store
 * service. On Android a payment-mechanism selection screen is shown first, and its answer picks
 * either Play Store billing or a Mollie payment. Any other platform makes the code-based overload
 * throw ArgumentOutOfRangeException.
 */
using System;
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Domain.Models;
using Torraria.Dto.Payments;
using Torraria.Services.Services.Contracts;
using MvvmCross.Navigation;
using Plugin.InAppBilling;

namespace Torraria.Core.Services
{
    public class PaymentCoreService : IPaymentCoreService
    {
        private readonly IAppPlatform _appPlatform;
        private readonly IAppStoreInAppPurchaseService _appStoreInAppPurchaseService;
        private readonly IPlayStoreInAppPurchaseService _playStoreInAppPurchaseService;
        private readonly IMolliePurchaseService _molliePurchaseService;
        private readonly IProductsService _productsService;
        private readonly IAnalyticsService _analyticsService;
        private readonly IMvxNavigationService _mvxNavigationService;

        public PaymentCoreService(IAppPlatform appPlatform, IMvxNavigationService mvxNavigationService, IAppStoreInAppPurchaseService appStoreInAppPurchaseService, IPlayStoreInAppPurchaseService playStoreInAppPurchaseService, IMolliePurchaseService molliePurchaseService, IProductsService productsService, IAnalyticsService analyticsService)
        {
            _appPlatform = appPlatform;
            _appStoreInAppPurchaseService = appStoreInAppPurchaseService;
            _playStoreInAppPurchaseService = playStoreInAppPurchaseService;
            _molliePurchaseService = molliePurchaseService;
            _productsService = productsService;
            _analyticsService = analyticsService;
            _mvxNavigationService = mvxNavigationService;
        }

        /// <summary>
        /// The product is fetched only to read its Code; everything after that works from the code
        /// alone.
        /// </summary>
        public async Task PurchaseProduct(Guid productId)
        {
            var product = await _productsService.GetProduct(productId);

            await PurchaseProduct(product.Code);
        }

        public async Task PurchaseProduct(string productCode)
        {
            var checkoutItem = new CheckoutItem(productCode, null);

            switch (_appPlatform.Platform)
            {
                case Platform.Android:
                    await PurchaseProductWithAndroid(checkoutItem);
                    break;
                case Platform.iOS:
                    await _appStoreInAppPurchaseService.MakeAppStoreInAppPurchase(checkoutItem);
                    break;
                default:
                    // Platforms other than Android and iOS have no purchase path, so the call
                    // fails at once instead of doing nothing.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private async Task PurchaseProductWithAndroid(CheckoutItem checkoutItem)
        {
            // Opens the selection screen with PaymentMechanism.Any as its parameter and waits
            // until it closes with a result, which may be null.
            var result =
                await _mvxNavigationService
                    .Navigate<PaymentMechanismSelectionViewModel, PaymentMechanismSelectionViewModelParameter, PaymentMechanismSelectionViewModelResult>(new PaymentMechanismSelectionViewModelParameter(PaymentMechanism.Any));

            // A null result falls back to Mollie instead of cancelling; only an explicit Unknown
            // answer stops the purchase without paying.
            var selectedPaymentMethod = result?.PaymentMechanism ?? PaymentMechanism.Mollie;

            if (selectedPaymentMethod == PaymentMechanism.Unknown)
            {
                return;
            }

            // Play Store billing is used only for AndroidInAppBilling. Every other mechanism, Any
            // included, goes to Mollie, and the chosen mechanism is passed along with the item.
            if (selectedPaymentMethod == PaymentMechanism.AndroidInAppBilling)
            {
                await _playStoreInAppPurchaseService.MakeInAppPurchase(checkoutItem, ItemType.InAppPurchase);
            }
            else
            {
                await _molliePurchaseService.MakeMolliePayment(checkoutItem, selectedPaymentMethod);
            }
        }
    }
}
