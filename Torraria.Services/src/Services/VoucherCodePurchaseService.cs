/*
 * Redeems a voucher code for a product. The product is resolved by the checkout item's product
 * code. The upper-cased code, the product Id and the license plate are sent to the payment client,
 * and on success all user data is reloaded silently. A PaymentUpdateMessage with Paid or Failed is
 * published for both outcomes, and a purchase event with amount 0 is tracked only when paid. The
 * shared purchase dependencies are also passed to the PurchaseService base.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Services.Messages;
using static Torraria.Services.Messages.PaymentUpdateMessage;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Caching;
using Torraria.Domain.Contracts;
using Torraria.Services.Caching.Contracts;
using Torraria.Dto.Payments;
using Torraria.Domain.EventTracking.Recommended;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Services
{
    public class VoucherCodePurchaseService : PurchaseService, IVoucherCodePurchaseService
    {
        private readonly IProductsService _productsService;
        private readonly IPaymentClient _paymentClient;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly IAnalyticsService _analyticsService;
        private readonly IUserDataService _userDataService;
        private readonly IOrderService _orderService;

        public VoucherCodePurchaseService(IProductsService productsService, IPaymentClient paymentClient, IMapper mapper, MvvmCross.Plugin.Messenger.IMvxMessenger mvxMessenger, ICache cache, IAppPlatform appPlatform, ICarReportCache carReportCache, IAnalyticsService analyticsService, IUserDataService userDataService, IOrderService orderService) : base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _productsService = productsService;
            _paymentClient = paymentClient;
            _mvxMessenger = mvxMessenger;
            _analyticsService = analyticsService;
            _userDataService = userDataService;
            _orderService = orderService;
        }

        public async Task<bool> MakeVoucherCodePayment(CheckoutItem checkoutItem, string voucherCode)
        {
            Product product = await _productsService.GetProduct(checkoutItem.ProductCode).ConfigureAwait(false);
            // A null code stays null. Otherwise it is upper-cased with the current culture, for
            // example "abc12" becomes "ABC12".
            var voucherCodePaymentRequest = new VoucherCodePaymentRequest(voucherCode?.ToUpper(), product.Id, checkoutItem.LicensePlateNumber);

            bool paid = await MakeVoucherCodePayment(voucherCodePaymentRequest).ConfigureAwait(false);

            // Published for both outcomes, keyed by product code, so subscribers also receive
            // Failed when redemption does not succeed.
            var paymentUpdate = new PaymentUpdateMessage(this, product.Code,
                paid ? PaymentStatus.Paid : PaymentStatus.Failed);
            _mvxMessenger.Publish(paymentUpdate);

            if (paid)
            {
                // The amount is tracked as 0, and the mechanism is marked as VoucherCode.
                _analyticsService.TrackEvent(new PurchaseEvent(product.Name, product.Code, 0, checkoutItem.LicensePlateNumber, PaymentMechanism.VoucherCode));
            }
            return paid;
        }

        /// <summary>
        /// Refreshes all user data with failSilently true only when the payment succeeds. The
        /// refresh result does not change the returned value, which is the response's IsSuccess.
        /// </summary>
        private async Task<bool> MakeVoucherCodePayment(VoucherCodePaymentRequest voucherCodePaymentRequest)
        {
            VoucherCodePaymentResponse voucherCodePaymentResponse = await _paymentClient.MakeVoucherCodePayment(voucherCodePaymentRequest).ConfigureAwait(false);
            if (voucherCodePaymentResponse.IsSuccess) await _userDataService.RefreshAllUserData(true).ConfigureAwait(false);
            return voucherCodePaymentResponse.IsSuccess;
        }
    }
}
