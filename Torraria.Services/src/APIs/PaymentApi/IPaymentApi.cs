/*
 * Refit contract for payments: creating a payment request, listing products and orders, verifying
 * a Play Store purchase, paying with a voucher code, and updating or consuming App Store
 * purchases. Each call passes the key as code.
 */
using Torraria.Dto.Payments;
using Polly;
using Refit;
using System.Threading.Tasks;
using System.Collections.Generic;
using Torraria.Dto.Orders;
using Torraria.Dto.Payments.VoucherCode;

namespace Torraria.Services.APIs.PaymentApi
{
    public interface IPaymentApi
    {
        /// <summary>
        /// Despite its Get name, this POSTs the request DTO to /Payment and returns the payment
        /// response.
        /// </summary>
        [Post("/Payment")]
        Task<PaymentResponseDto> GetPaymentRequest([AliasAs("code")] string createPaymentFunctionKey, 
                                                   [Body] PaymentRequestDto paymentRequestDto);

        [Get("/Products")]
        Task<List<ProductDto>> GetProductList([AliasAs("code")] string productsFunctionKey);

        /// <summary>
        /// Posts the Play Store transaction DTO to the webhook route and returns the resulting
        /// PaymentInfoDto.
        /// </summary>
        [Post("/PlayStorePaymentWebhook")]
        Task<PaymentInfoDto> VerifyPlayStorePurchase([AliasAs("code")] string playStorePaymentWebhookFunctionKey,
                                                     [Body] PlayStoreTransactionInfoDto playStoreTransactionInfoDto);

        [Get("/OrderHistory")]
        Task<List<OrderDto>> GetOrderHistory([AliasAs("code")] string orderHistoryFunctionKey);

        /// <summary>
        /// Targets the /VoucherCodePaymentV2 route. The response DTO is deserialized, and a failure
        /// status throws.
        /// </summary>
        [Post("/VoucherCodePaymentV2")]
        Task<VoucherCodePaymentResponseDto> MakeVoucherCodePayment([AliasAs("code")] string voucherCodePaymentFunctionKey,
                                                                   [Body] VoucherCodePaymentRequestDto voucherCodePaymentRequestDto);

        /// <summary>
        /// This method and ConsumeAppStoreProduct wrap their DTO in ApiResponse, so a failure
        /// status is read on the result instead of caught.
        /// </summary>
        [Put("/UpdateAppStoreTransactions")]
        Task<ApiResponse<AppStoreTransactionResponseDto>> UpdateAppStoreTransactions([AliasAs("code")] string updateAppStoreTransactionsFunctionKey,
                                                                                     [Body] AppStoreTransactionUpdateDto appStoreTransactionUpdate);

        /// <summary>
        /// The route is the general /ConsumeProduct. The method shares ConsumeProductResponseDto
        /// with IProductBundlesApi.ConsumeBundleProduct.
        /// </summary>
        [Put("/ConsumeProduct")]
        Task<ApiResponse<ConsumeProductResponseDto>> ConsumeAppStoreProduct([AliasAs("code")] string consumeAppStoreProductFunctionKey,
                                                                            [Body] ConsumeProductRequestDto consumeProductRequestDto);
    }
}
