/*
 * Runs a Google Play in-app purchase for a checkout item and reports the outcome.
 * MakeInAppPurchase first connects to the billing plugin and gets a payment response holding the
 * order. It then clears any leftover purchases and asks the store to buy the product, passing
 * itself as the verifier. The plugin calls VerifyPurchase during that purchase, and it reads the
 * order id from the shared _currentPaymentResponse field. That field is set before PurchaseAsync
 * runs and is cleared in the finally block, so verification only works while a purchase is in
 * progress.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Payments;
using Torraria.Settings;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Exceptions;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using Plugin.InAppBilling;
using ItemType = Plugin.InAppBilling.ItemType;

namespace Torraria.Services.Services
{
    public class PlayStoreInAppPurchaseService : PurchaseService, IPlayStoreInAppPurchaseService,
        IInAppBillingVerifyPurchase
    {
        /// <summary>
        /// Holds the order for the purchase in progress. It is read by VerifyPlayStorePurchase and
        /// set to null at the start and end of each MakeInAppPurchase call.
        /// </summary>
        private PaymentResponse _currentPaymentResponse;
        private readonly IOrderService _orderService;
        private readonly IAppPlatform _appPlatform;
        private readonly IPaymentsExceptionHandlerService _paymentsExceptionHandlerService;
        private readonly IMapper _mapper;
        private readonly IPaymentClient _paymentClient;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAnalyticsService _analyticsService;

        /// <summary>
        /// Several dependencies go to the base class, and this class also keeps its own references
        /// to them in fields.
        /// </summary>
        public PlayStoreInAppPurchaseService(IProductsService productsService,
            IOrderService orderService,
            IAppPlatform appPlatform,
            IPaymentsExceptionHandlerService paymentsExceptionHandlerService,
            IMapper mapper,
            IPaymentClient paymentClient,
            IMvxMessenger mvxMessenger,
            ICache cache,
            ICarReportCache carReportCache,
            IAnalyticsService analyticsService) :
            base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _orderService = orderService;
            _appPlatform = appPlatform;
            _paymentsExceptionHandlerService = paymentsExceptionHandlerService;
            _mapper = mapper;
            _paymentClient = paymentClient;
            _mvxMessenger = mvxMessenger;
            _analyticsService = analyticsService;
        }

        public async Task<PaymentStatus> MakeInAppPurchase(CheckoutItem checkoutItem, ItemType purchaseItemType)
        {
            _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.Start, checkoutItem));

            _currentPaymentResponse = null;
            // The status starts as Failure and changes only on the success path. The message is
            // published from the finally block, so the two early throws below, which sit outside
            // the try, publish nothing.
            var paymentUpdateMessage =
                new PaymentUpdateMessage(this, checkoutItem.ProductCode, PaymentStatus.Failure);

            // If the connection fails, an exception is thrown straight to the caller instead of
            // returning a Failure status.
            bool connected = await CrossInAppBilling.Current.ConnectAsync(true).ConfigureAwait(false);

            if (!connected)
            {
                _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UnHandledError,
                    "Offline", checkoutItem));

                throw new PaymentException("Offline", PaymentStatus.Failure);
            }

            _currentPaymentResponse = await GetPaymentResponse(checkoutItem, PaymentMechanism.PlayStore)
                                          .ConfigureAwait(false);

            if (_currentPaymentResponse == null)
            {
                _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UnHandledError,
                    "Null payment response", checkoutItem));

                throw new PaymentException("PaymentResponse was null", PaymentStatus.Failure);
            }

            // The published message carries the server order id, so listeners can match the update
            // to an order.
            paymentUpdateMessage.OrderId = _currentPaymentResponse.Order.Id;

            // The id sent to the store comes from the payment response, not from
            // checkoutItem.ProductCode.
            string productId = GetStoreProductCode(_currentPaymentResponse);

            try
            {
                // Consuming before the purchase clears unconsumed items left from earlier
                // sessions. Consuming again afterwards consumes the item just bought.
                await ConsumeCurrentPurchases().ConfigureAwait(false);
                var purchase = await CrossInAppBilling.Current
                                     .PurchaseAsync(productId, purchaseItemType, this)
                                     .ConfigureAwait(false);

                await ConsumeCurrentPurchases().ConfigureAwait(false);
                // Pauses two seconds after consumption, before the product cache is cleared and
                // the order is marked paid.
                await Task.Delay(2000).ConfigureAwait(false);
                RemoveProductCacheData(productId);

                // A false result from OrderPaid is tracked as a user cancellation and returns
                // Failure, even though the store purchase itself succeeded.
                var response = await _orderService.OrderPaid(_currentPaymentResponse.Order.Id).ConfigureAwait(false);

                if (response)
                {
                    _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.Success, checkoutItem));

                    // Looks up the product by the checkout's code, not the store id, to get the
                    // name, code and price for the purchase event.
                    var product = await ProductsService.GetProduct(checkoutItem.ProductCode, false).ConfigureAwait(false);
                    _analyticsService.TrackEvent(new PurchaseEvent(product.Name, product.Code, product.Price, 
                        checkoutItem.LicensePlateNumber, PaymentMechanism.PlayStore));

                    paymentUpdateMessage.PaymentStatus = PaymentStatus.Success;

                    return PaymentStatus.Success;
                }
                else
                {
                    _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UserCancelled, checkoutItem));

                    return PaymentStatus.Failure;
                }
            }
            catch (InAppBillingPurchaseException ex)
            {
                // A store cancellation and any other store error are tracked differently. Both are
                // then passed to the exception handler and end as Failure instead of being thrown.
                if (ex.PurchaseError == PurchaseError.UserCancelled)
                {
                    _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UserCancelled, checkoutItem));
                }
                else
                {
                    _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UnHandledError, ex.PurchaseError.ToString(), checkoutItem));
                }

                await _paymentsExceptionHandlerService.HandleApiException(ex, false).ConfigureAwait(false);

                return PaymentStatus.Failure;
            }
            catch (Exception ex)
            {
                _analyticsService.TrackEvent(new PaymentPlayStoreEvent(PaymentEventType.UnHandledError, ex.Message, checkoutItem));

                await _paymentsExceptionHandlerService
                      .HandleApiException(ex, false).ConfigureAwait(false);

                return PaymentStatus.Failure;
            }
            finally
            {
                // Runs after every path inside the try. It disconnects, disposes the plugin
                // instance, clears the shared order and publishes the status message.
                await CrossInAppBilling.Current.DisconnectAsync().ConfigureAwait(false);
                CrossInAppBilling.Dispose();

                _currentPaymentResponse = null;

                _mvxMessenger
                    .Publish<PaymentUpdateMessage>(paymentUpdateMessage);
            }
        }

        /// <summary>
        /// Does nothing on platforms other than Android. The purchase list is read only for
        /// ItemType.InAppPurchase. A null list is skipped, and every item whose state is
        /// NoYetConsumed is consumed, with all of these running in parallel.
        /// </summary>
        private async Task ConsumeCurrentPurchases()
        {
            if (_appPlatform.Platform == Platform.Android)
            {
                var currentPurchases = await CrossInAppBilling.Current
                                             .GetPurchasesAsync(ItemType.InAppPurchase)
                                             .ConfigureAwait(false);

                if (currentPurchases != null)
                {
                    var consumePurchaseTasks = currentPurchases.Select(async cp =>
                    {
                        if (cp.ConsumptionState == ConsumptionState.NoYetConsumed)
                        {
                            await CrossInAppBilling.Current.ConsumePurchaseAsync
                                (cp.ProductId, cp.PurchaseToken)
                                                   .ConfigureAwait(false);
                        }
                    });

                    // Waits for all consumptions. If any of them fails, the exception reaches the
                    // caller, which inside MakeInAppPurchase lands in its catch blocks.
                    await Task.WhenAll(consumePurchaseTasks).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Callback used by the billing plugin while PurchaseAsync is running. Only signedData is
        /// used, and productId, signature and transactionId are ignored. On any platform other than
        /// Android it throws NotSupportedException.
        /// </summary>
        public async Task<bool> VerifyPurchase(string signedData, string signature, string productId = null,
            string transactionId = null)
        {
            if (_appPlatform.Platform == Platform.Android)
            {
                return await VerifyPlayStorePurchase(signedData).ConfigureAwait(false);
            }

            throw new NotSupportedException($"App platform not supported: '{_appPlatform.Platform}'");
        }

        private async Task<bool> VerifyPlayStorePurchase(string signedData)
        {
            // Empty or null receipt data fails verification without calling the server.
            if (string.IsNullOrEmpty(signedData))
            {
                return false;
            }

            try
            {
                if (_appPlatform.Platform == Platform.Android)
                {
                    // If signedData deserializes to null, the null-conditional reads leave the
                    // package name, product id and token null, and the request is still sent.
                    var googleReceipt = JsonConvert.DeserializeObject<GoogleReceipt>(signedData);

                    var playStoreTransactionInfo = new PlayStoreTransactionInfo
                    {
                        OrderId = _currentPaymentResponse.Order.Id,
                        PackageName = googleReceipt?.PackageName,
                        PlayStoreProductId = googleReceipt?.ProductId,
                        Token = googleReceipt?.PurchaseToken
                    };

                    var mappedPlayStoreTransactionInfo = _mapper
                                                              .Map<PlayStoreTransactionInfoDto>(playStoreTransactionInfo);

                    // Success means the server call did not throw. The method returns true without
                    // examining any response.
                    await _paymentClient
                          .VerifyPlayStorePurchase(mappedPlayStoreTransactionInfo)
                          .ConfigureAwait(false);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // In the test environment a failure is wrapped in a PaymentException with
                // PurchaseState.Failed. In other environments the caught exception is thrown again
                // as it is.
                if (Config.Environment == Config.TestEnvironment)
                {
                    throw new PaymentException($"VerifyPlayStorePurchase not successful - Exception: {ex?.Message}",
                        PurchaseState.Failed);
                }
                else
                {
                    throw ex;
                }
            }

            // Reached only if the platform check inside the try is false.
            return false;
        }
    }
}
