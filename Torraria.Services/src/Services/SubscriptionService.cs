/*
 * Starts, restores and cancels Torraria Plus subscriptions, and picks the route by platform. On
 * iOS the purchase goes through the App Store in-app purchase service and is then followed by a
 * receipt restore. On other platforms a Mollie subscription request is sent to the subscription
 * client. Each outcome that changes the subscription (a successful restore, a successful cancel,
 * or a settled Mollie response) ends with GetTorrariaTierSubscription(true). On iOS, cancelling
 * opens AppleSubscriptionsUrl on the main thread instead of calling the backend.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using static Torraria.Settings.Config;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross;
using MvvmCross.Base;
using Xamarin.Essentials;

namespace Torraria.Services.Services
{
    public class SubscriptionService : ISubscriptionService
    {
        private readonly ISubscriptionClient _subscriptionClient;
        private readonly IAppPlatform _appPlatform;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;
        private readonly IProductsService _productsService;
        private readonly IPlayStoreInAppPurchaseService _inAppPurchaseService;
        private readonly IAppStoreInAppPurchaseService _appStoreInAppPurchaseService;
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;
        private readonly IMapper _mapper;
      
        public SubscriptionService(ISubscriptionClient subscriptionClient, IAppPlatform appPlatform,
            IProductsService productsService,
            ITorrariaTierSubscriptionService torrariaTierSubscriptionService, IPlayStoreInAppPurchaseService inAppPurchaseService,
            IAppStoreInAppPurchaseService appStoreInAppPurchaseService, IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher, IMapper mapper)
        {
            _subscriptionClient = subscriptionClient;
            _appPlatform = appPlatform;
            _productsService = productsService;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _inAppPurchaseService = inAppPurchaseService;
            _appStoreInAppPurchaseService = appStoreInAppPurchaseService;
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
            _mapper = mapper;
        }

        /// <summary>
        /// Only Platform.Ios uses inAppPurchaseUpdateId, for the App Store order. Every other
        /// platform goes to the Mollie path and ignores the id.
        /// </summary>
        public Task<SubscriptionResponse> StartTorrariaPlusSubscription(Guid? inAppPurchaseUpdateId)
        {
            if (_appPlatform.Platform == Domain.Models.Platform.Ios)
            {
                return StartTorrariaPlusAppStoreSubscription(inAppPurchaseUpdateId);
            }

            return StartTorrariaPlusMollieSubscription();
        }

        /// <summary>
        /// Resolves the product by its code, then sends a Mollie subscription request for that
        /// product's Id. A null answer from the client is returned as null, with no refresh and no
        /// mapping.
        /// </summary>
        private async Task<SubscriptionResponse> StartTorrariaPlusMollieSubscription()
        {
            Product product = await _productsService.GetProduct("torraria_tier_plus_subscription").ConfigureAwait(false);
            var subscriptionRequest = new SubscriptionRequestDto
            {
                ProductId = product.Id,
                PaymentMechanism = PaymentMechanism.Mollie,
            };

            SubscriptionResponseDto subscriptionResponseDto =
                await _subscriptionClient.StartTorrariaTierSubscription(subscriptionRequest).ConfigureAwait(false);

            if (subscriptionResponseDto == null)
            {
                return null;
            }

            // Only non-in-app mechanisms are mapped here. If the backend answers with Apple or
            // Play Store in-app purchase, the call throws NotSupportedException instead of
            // returning a response.
            if (subscriptionResponseDto.PaymentMechanism == PaymentMechanism.AppleInAppPurchase ||
                subscriptionResponseDto.PaymentMechanism == PaymentMechanism.PlayStoreInAppPurchase)
            {
                throw new NotSupportedException(
                    $"{nameof(StartTorrariaPlusSubscription)} does not support this payment mechanism: '{subscriptionResponseDto.PaymentMechanism}'");
            }

            // True only when there is no checkout URL and the status is not Pending. For example,
            // an empty URL with a Paid status forces a tier refresh. A returned checkout URL, or a
            // Pending status, skips the refresh and just maps the response.
            bool subscriptionStatusChanged = string.IsNullOrEmpty(subscriptionResponseDto.CheckoutUrl) &&
                                             subscriptionResponseDto.Status != PaymentStatus.Pending;

            if (subscriptionStatusChanged)
            {
                await _torrariaTierSubscriptionService.GetTorrariaTierSubscription(true).ConfigureAwait(false);
            }

            return _mapper.Map<SubscriptionResponse>(subscriptionResponseDto);
        }

        /// <summary>
        /// Buys the product through the App Store with the caller's order id, then sends the device
        /// receipt to the backend through RestoreSubscriptions. The result of that restore is not
        /// checked. The returned status comes from the purchase's update message, and the order id
        /// is echoed back unchanged.
        /// </summary>
        private async Task<SubscriptionResponse> StartTorrariaPlusAppStoreSubscription(Guid? inAppPurchaseOrderId)
        {
            CheckoutItem checkoutItem = new CheckoutItem("torraria_tier_plus_subscription", string.Empty)
            {
                InAppPurchaseOrderId = inAppPurchaseOrderId,
            };

            PaymentUpdateMessage updateMessage = await _appStoreInAppPurchaseService.MakeAppStoreInAppPurchase(checkoutItem).ConfigureAwait(false);

            await RestoreSubscriptions().ConfigureAwait(false);

            return new SubscriptionResponse()
            {
                PaymentMechanism = PaymentMechanism.AppleInAppPurchase,
                OrderId = inAppPurchaseOrderId,
                Status = updateMessage.PaymentStatus,
            };
        }

        /// <summary>
        /// Sends the platform receipt data to the backend. The tier subscription is refreshed only
        /// when the backend reports that something was restored. The backend's flag is returned as
        /// is.
        /// </summary>
        public async Task<bool> RestoreSubscriptions()
        {
            var restoreSubscriptionsRequestDto = new RestoreSubscriptionsRequestDto
            {
                AppleReceipt = _appPlatform.GetReceiptData(),
            };
            bool subscriptionsRestored = await _subscriptionClient.RestoreSubscriptions(restoreSubscriptionsRequestDto).ConfigureAwait(false);

            if (subscriptionsRestored)
            {
                await _torrariaTierSubscriptionService.GetTorrariaTierSubscription(true).ConfigureAwait(false);
            }

            return subscriptionsRestored;
        }

        /// <summary>
        /// Cancels by product Guid. The tier subscription is refreshed only when the backend
        /// confirms the cancellation, so a failed cancel leaves it untouched.
        /// </summary>
        public async Task<bool> CancelSubscription(Guid productId)
        {
            bool subscriptionCancelled = await _subscriptionClient.CancelSubscription(productId).ConfigureAwait(false);

            if (subscriptionCancelled)
            {
                await _torrariaTierSubscriptionService.GetTorrariaTierSubscription(true).ConfigureAwait(false);
            }

            return subscriptionCancelled;
        }

        /// <summary>
        /// Fetches the tier subscription with a forced refresh first. A null subscription means
        /// there is nothing to cancel, so the method returns false.
        /// </summary>
        public async Task<bool> CancelTorrariaTierSubscription()
        {
            TorrariaTierSubscription subscription = await _torrariaTierSubscriptionService.GetTorrariaTierSubscription(true).ConfigureAwait(false);

            if (subscription == null)
            {
                return false;
            }

            // On iOS the cancel happens in Apple's subscription settings. The method returns true
            // once the page has been opened, whether or not the user actually cancels there.
            if (_appPlatform.Platform == Domain.Models.Platform.Ios)
            {
                await _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                {
                    await Browser.OpenAsync(AppleSubscriptionsUrl).ConfigureAwait(false);
                }, true).ConfigureAwait(false);
                return true;
            }

            // The subscription's ProductId is used as the lookup key for GetProduct. The Guid that
            // CancelSubscription sends is the resolved product's Id.
            Product product = await _productsService.GetProduct(subscription.ProductId).ConfigureAwait(false);
            return await CancelSubscription(product.Id).ConfigureAwait(false);
        }
    }
}
