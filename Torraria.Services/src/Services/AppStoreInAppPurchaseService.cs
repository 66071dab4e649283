/*
 * Runs an App Store in-app purchase for a checkout item and reports the outcome.
 * MakeAppStoreInAppPurchase first checks the platform, connectivity and any earlier purchase. It
 * then finishes pending platform transactions, sends the receipt to the payment server and tries
 * to consume the product there. Only if that fails does it start a store purchase through
 * CrossInAppBilling, send the receipt again and retry consumption. The checkout item and product
 * are held in fields between these steps because ConsumeProduct reads them, and
 * CleanUpPreviousTransactionData clears them afterwards. Once the checks pass, the result is
 * published through the messenger, and its status is Fulfilled only when consumption succeeded.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Dto;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Plugin.Messenger;
using Plugin.InAppBilling;

namespace Torraria.Services.Services
{
    public class AppStoreInAppPurchaseService : PurchaseService, IAppStoreInAppPurchaseService
    {
        private readonly IProductsService _productsService;
        private readonly IPaymentClient _paymentClient;
        private readonly IAppPlatform _appPlatform;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IOrderService _orderService;
        private readonly IPaymentsExceptionHandlerService _paymentsExceptionHandlerService;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// These two fields hold the transaction in progress. They are set just before the try
        /// block and cleared by CleanUpPreviousTransactionData.
        /// </summary>
        private CheckoutItem _checkoutItem;
        private Product _product;

        public AppStoreInAppPurchaseService(IProductsService productsService,
                                                        IMapper mapper,
                                                        IPaymentClient paymentClient,
                                                        ICache cache,
                                                        IAppPlatform appPlatform,
                                                        IMvxMessenger mvxMessenger,
                                                        IOrderService orderService,
                                                        IPaymentsExceptionHandlerService paymentsExceptionHandlerService,
                                                        ICarReportCache carReportCache,
                                                        IAnalyticsService analyticsService)
            : base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _productsService = productsService;
            _paymentClient = paymentClient;
            _appPlatform = appPlatform;
            _mvxMessenger = mvxMessenger;
            _orderService = orderService;
            _paymentsExceptionHandlerService = paymentsExceptionHandlerService;
            _analyticsService = analyticsService;
        }

        public async Task<PaymentUpdateMessage> MakeAppStoreInAppPurchase(CheckoutItem checkoutItem)
        {
            // The start event is tracked before any checks, so rejected attempts also record a
            // start.
            _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.start, checkoutItem));
            // The status stays WaitingForResponse on cancel or error. The order id comes from the
            // checkout item, or a new Guid when the item has none.
            var paymentUpdateMessage = new PaymentUpdateMessage(this, checkoutItem.ProductCode, PaymentStatus.WaitingForResponse)
            {
                OrderId = checkoutItem.InAppPurchaseOrderId ?? Guid.NewGuid()
            };

            var canPurchaseProduct = await CanPurchaseProduct(checkoutItem).ConfigureAwait(false);

            if (!canPurchaseProduct)
            {
                // This clears whatever an earlier call left in the fields. The message is returned
                // here without being published.
                CleanUpPreviousTransactionData();

                return paymentUpdateMessage;
            }

            _checkoutItem = checkoutItem;
            // This call sits outside the try block, so an exception here reaches the caller
            // without the finally block's cleanup or publish.
            _product = await _productsService.GetProduct(checkoutItem.ProductCode, false)
                                                    .ConfigureAwait(false);
            try
            {
                await _appPlatform
                    .FinishAllTransactions()
                    .ConfigureAwait(false);

                await _paymentClient
                    .UpdateAppStoreTransactions(new AppStoreTransactionUpdateDto(_appPlatform.GetReceiptData(), _product.Id), 1)
                    .ConfigureAwait(false);

                // If the server can already consume the product from the existing receipt, the
                // result is Fulfilled without calling PurchaseAsync.
                var consumed = await ConsumeProduct(false)
                                                .ConfigureAwait(false);
                if (consumed)
                {
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.success, checkoutItem));
                    paymentUpdateMessage.PaymentStatus = PaymentStatus.Fulfilled;

                    return paymentUpdateMessage;
                }

                // The store item type is chosen from the store product id, so subscriptions and
                // one-off purchases go through the matching billing path.
                var itemType = ProductCodes.IsSubscriptionProduct(_product.AppStoreProductId) ? ItemType.Subscription : ItemType.InAppPurchase;

                var purchase = await CrossInAppBilling.Current
                                                            .PurchaseAsync(_product.AppStoreProductId, itemType)
                                                            .ConfigureAwait(false);
                // A missing purchase or any state other than Purchased is tracked as a cancel, and
                // the message keeps WaitingForResponse.
                if (purchase is null || purchase.State != PurchaseState.Purchased)
                {
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.cancel, checkoutItem));

                    return paymentUpdateMessage;
                }

                //Call our server to verify purchase independent of any purchase validation attempted by  CrossInAppBilling
                await _paymentClient
                    .UpdateAppStoreTransactions(new AppStoreTransactionUpdateDto(_appPlatform.GetReceiptData(), _product.Id), 5)
                    .ConfigureAwait(false);

                var productConsumed = await ConsumeProduct(true)
                                                    .ConfigureAwait(false);
                // On failure only an error is tracked. Control then reaches the finally block and
                // returns the message with WaitingForResponse.
                if (productConsumed)
                {
                    paymentUpdateMessage.PaymentStatus = PaymentStatus.Fulfilled;
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.success, checkoutItem));
                    _analyticsService.TrackEvent(new PurchaseEvent(_product.Name, _product.Code, _product.Price, checkoutItem.LicensePlateNumber, PaymentMechanism.AppStore));
                }
                else
                {
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, "Failed to consume", checkoutItem));
                }
            }
            catch (InAppBillingPurchaseException iapex)
            {
                // A user cancel returns early, but the finally block still clears the fields and
                // publishes the message.
                if (iapex.PurchaseError == PurchaseError.UserCancelled)
                {
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.cancel, checkoutItem));

                    return paymentUpdateMessage;
                }
                else
                {
                    _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, iapex.PurchaseError.ToString(), checkoutItem));
                }
            }
            catch (Exception ex)
            {
                // Any other exception is swallowed after tracking its message, and the caller
                // receives the WaitingForResponse message.
                _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, ex.Message, checkoutItem));
            }
            finally
            {
                // The finally block runs on every exit from the try, including the returns inside
                // it, so each attempt past the checks is cleaned up and published.
                CleanUpPreviousTransactionData();

                _mvxMessenger.Publish(paymentUpdateMessage);
            }

            return paymentUpdateMessage;
        }

        /// <summary>
        /// The checks run in order. The first one that fails tracks an error event naming its
        /// reason and stops the purchase.
        /// </summary>
        private async Task<bool> CanPurchaseProduct(CheckoutItem checkoutItem)
        {
            if (_appPlatform.Platform != Domain.Models.Platform.iOS)
            {
                _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, "Not iOS platform", checkoutItem));

                return false;
            }

            // A true result from AlertIfOffline means the device is offline, as the tracked reason
            // shows.
            if (await _paymentsExceptionHandlerService.AlertIfOffline().ConfigureAwait(false))
            {
                _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, "Offline", checkoutItem));

                return false;
            }

            if (await _orderService.HasPurchasedCheckoutItem(checkoutItem, true).ConfigureAwait(false))
            {
                _analyticsService.TrackEvent(new PaymentAppStoreEvent(PaymentEventType.error, "Already purchased", checkoutItem));

                return false;
            }

            return true;
        }

        /// <summary>
        /// This reads _product and _checkoutItem, so it is only valid between their assignment in
        /// MakeAppStoreInAppPurchase and the cleanup.
        /// </summary>
        private Task<bool> ConsumeProduct(bool mustConsumeProduct)
        {
            return _paymentClient.ConsumeAppStoreProduct(new ConsumeProductRequestDto
            {
                ProductId = _product.Id,
                PaymentMechanism = PaymentMechanism.AppStore,
                LicensePlateNumber = _checkoutItem.LicensePlateNumber
            }, mustConsumeProduct);
        }

        private void CleanUpPreviousTransactionData()
        {
            // The null-conditionals let cleanup run even when no transaction was started, for
            // example after a failed check on the first call.
            RemoveProductCacheData(_checkoutItem?.ProductCode, _checkoutItem?.LicensePlateNumber);

            _checkoutItem = null;
            _product = null;
        }

        /// <summary>
        /// This works separately from the purchase flow: it sends the current receipt with no
        /// product id and leaves the transaction fields untouched.
        /// </summary>
        public async Task<bool> UpdateAppStoreTransactions(bool failSilently)
        {
            var receipt = _appPlatform.GetReceiptData();
            var updated = await _paymentClient.UpdateAppStoreTransactions(new AppStoreTransactionUpdateDto(receipt, null), 5, failSilently)
                                                        .ConfigureAwait(false);
            return updated;
        }
    }
}
