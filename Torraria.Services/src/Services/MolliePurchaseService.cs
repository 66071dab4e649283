/*
 * Runs Mollie payments by asking the base PurchaseService for a payment response, opening the
 * returned checkout URL in the system browser, and then reacting to the payment deep link the app
 * receives afterwards. The constructor subscribes a handler to PaymentDeepLinkMessage. After a
 * delay, that handler clears cached product data, publishes a PaymentUpdateMessage carrying the
 * last checkout URL, and tracks an analytics event chosen by payment status. The checkout URL
 * field is the state shared between both MakeMolliePayment overloads and that handler.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Custom;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.EventTracking.Recommended;
using Torraria.Domain.Models;
using Torraria.Domain.Payments;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace Torraria.Services.Services
{
    public class MolliePurchaseService : PurchaseService, IMolliePurchaseService
    {
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAnalyticsService _analyticsService;
        /// <summary>
        /// The token is held in a field because MvvmCross messenger subscriptions are weak by
        /// default and end once their token is collected.
        /// </summary>
        private readonly MvxSubscriptionToken _paymentDeepLinkMessageToken;
        /// <summary>
        /// Holds the URL most recently opened by either overload; a deep link is always paired with
        /// this latest value, not with the payment it belongs to.
        /// </summary>
        private string _mollieCheckoutUrl;

        public MolliePurchaseService(IProductsService productsService, IMvxMessenger mvxMessenger, IMapper mapper, IPaymentClient paymentClient,
            ICache cache, IAppPlatform appPlatform, ICarReportCache carReportCache, IAnalyticsService analyticsService) : base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _mvxMessenger = mvxMessenger;
            _analyticsService = analyticsService;

            _paymentDeepLinkMessageToken = _mvxMessenger.Subscribe<PaymentDeepLinkMessage>(OnPaymentDeepLinkMessage);
        }

        private void OnPaymentDeepLinkMessage(PaymentDeepLinkMessage paymentDeepLink)
        {
            // Fire-and-forget on the thread pool so the messenger callback returns at once;
            // exceptions thrown inside are not observed by anyone.
            _ = Task.Run(async () =>
            {
                await Task.Delay(3000).ConfigureAwait(false); //for optimistic UI against a slowly updating backend, wait 3 sec before clearing the cache

                // The cache is cleared before the update message goes out, so subscribers that
                // reload on that message fetch fresh product data.
                RemoveProductCacheData(paymentDeepLink.ProductCode);
                _mvxMessenger.Publish(new PaymentUpdateMessage(this, paymentDeepLink, _mollieCheckoutUrl));

                CheckoutItem checkoutItem = new CheckoutItem(paymentDeepLink.ProductCode, paymentDeepLink.LicensePlateNumber);

                if (paymentDeepLink.PaymentStatus == PaymentStatus.Paid)
                {
                    // The product is only looked up for paid payments, where its name, code and
                    // price are needed for the purchase event.
                    Product product = await ProductsService.GetProduct(paymentDeepLink.ProductCode).ConfigureAwait(false);

                    _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Done, checkoutItem));
                    _analyticsService.TrackEvent(new PurchaseEvent(product.Name, product.Code, product.Price, paymentDeepLink.LicensePlateNumber, PaymentMechanism.Credit));
                }
                else if (paymentDeepLink.PaymentStatus == PaymentStatus.Open || paymentDeepLink.PaymentStatus == PaymentStatus.Authorized)
                {
                    _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Pending, checkoutItem));
                }
                else
                {
                    _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Failed, paymentDeepLink.PaymentStatus.ToString(), checkoutItem));
                }
            });
        }

        public async Task<Guid?> MakeMolliePayment(CheckoutItem checkoutItem, PaymentMechanism paymentMechanism = PaymentMechanism.Credit)
        {
            try
            {
                // The started event is tracked before the request, so every later failed event has
                // a matching start.
                _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Started, checkoutItem));

                PaymentResponse paymentResponse = await GetPaymentResponse(checkoutItem, paymentMechanism).ConfigureAwait(false);

                // A null response or an empty URL ends here with a failed event and a null result,
                // and the browser is not opened.
                if (string.IsNullOrEmpty(paymentResponse?.CheckoutUrl))
                {
                    _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Failed, "Null payment response", checkoutItem));
                    return null;
                }

                // Stored before the browser opens, so a deep link arriving on return finds this
                // URL.
                _mollieCheckoutUrl = paymentResponse.CheckoutUrl;
                await Browser.OpenAsync(_mollieCheckoutUrl, BrowserLaunchMode.SystemPreferred).ConfigureAwait(false);

                return paymentResponse.Order.Id;
            }
            catch (Exception exception)
            {
                // Any exception, including one from opening the browser, becomes a failed event
                // carrying its message, and the caller only sees null.
                _analyticsService.TrackEvent(new PaymentMollieEvent(PaymentEventType.Failed, exception.Message, checkoutItem));
                return null;
            }
        }

        /// <summary>
        /// Reopens an existing checkout URL without creating a payment or tracking a started event,
        /// but still replaces the URL the deep-link handler will report.
        /// </summary>
        public async Task MakeMolliePayment(string checkoutUrl)
        {

            _mollieCheckoutUrl = checkoutUrl;
            await Browser.OpenAsync(checkoutUrl, BrowserLaunchMode.SystemPreferred).ConfigureAwait(false);
        }
    }
}
