/*
 * Pays for a product with a voucher code and broadcasts the outcome through the MvvmCross
 * messenger. The public method looks up the product by the checkout item's code, then builds a
 * request from the upper-cased voucher, the product Id and the licence plate. A private overload
 * maps that request to a DTO and calls the payment client. A successful payment triggers a full
 * data refresh through IAuthenticationService before the status is published, so subscribers
 * receive Completed only after that refresh has run.
 */
using MvvmCross.Plugin.Messenger;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;
using Torraria.Dto.Payments;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
    public class VoucherPurchaseService : PurchaseService, IVoucherPurchaseService
    {
        readonly IProductsService _productsService;
        readonly IPaymentClient _paymentClient;
        readonly IMapper _mapper;
        readonly IMvxMessenger _mvxMessenger;
        readonly IAuthenticationService _authenticationService;

        public VoucherPurchaseService(
            IProductsService productsService,
            IPaymentClient paymentClient,
            IMapper mapper,
            IMvxMessenger mvxMessenger,
            IAuthenticationService authenticationService,
            ICache cache,
            IAppPlatform appPlatform,
            ICarReportCache carReportCache
        ):base(productsService, mapper, paymentClient, cache, appPlatform, carReportCache)
        {
            _productsService = productsService;
            _paymentClient = paymentClient;
            _mapper = mapper;
            _mvxMessenger = mvxMessenger;
            _authenticationService = authenticationService;
        }

        public async Task MakeVoucherCodePayment(CheckoutItem checkoutItem, string voucherCode)
        {
            var product = await _productsService.GetProduct(checkoutItem.ProductCode).ConfigureAwait(false);

            // voucherCode?.ToUpper() passes a null code through as null, and ToUpper uses the
            // current culture.
            var voucherPaymentRequest = new VoucherPaymentRequest(voucherCode?.ToUpper(), product.Id, checkoutItem.LicensePlateNumber);
            
            bool paid = await MakeVoucherCodePayment(voucherPaymentRequest).ConfigureAwait(false);

            // Only two outcomes are published: Completed when the payment succeeded, and
            // FailedOrVoided for every other result.
            var paymentUpdate = new PaymentUpdateMessage(this, product.Code, paid ? PaymentStatus.Completed : PaymentStatus.FailedOrVoided);

            _mvxMessenger.Publish(paymentUpdate);
        }

        async Task<bool> MakeVoucherCodePayment(VoucherPaymentRequest voucherPaymentRequest)
        {
            var voucherPaymentRequestDto = _mapper.Map<VoucherPaymentRequestDto>(voucherPaymentRequest);
            var voucherPaymentResponse = await _paymentClient.MakeVoucherCodePayment(voucherPaymentRequestDto).ConfigureAwait(false);
            
            // A false response from the payment client skips the refresh entirely.
            if(!voucherPaymentResponse) return false;

            // The refresh is not silent, so going offline shows the alert, and its result is
            // ignored, so the payment still counts as paid even if the refresh fails.
            await _authenticationService.RefreshAllData().ConfigureAwait(false);

            return true;
        }
    }
}
