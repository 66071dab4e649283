/*
 * Client for the payment endpoints, passing each request through the inherited Call together with
 * the matching function key from Config. The methods that return raw DTOs hand the Call task
 * straight back to the caller. MakeVoucherCodePayment maps a domain request to a DTO and maps the
 * reply back. UpdateAppStoreTransactions and ConsumeAppStoreProduct share one semaphore, so only
 * one of them runs at a time on a client instance. Both also retry through a Polly policy until
 * the reply meets their condition.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Payments;
using Torraria.Dto.Orders;
using Torraria.Dto.Payments;
using Torraria.Dto.Payments.VoucherCode;
using Torraria.Services.APIs.PaymentApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Polly;
using Refit;
using Xablu.WebApiClient.Enums;

namespace Torraria.Services.Clients {
    internal class PaymentClient : ApiClient<IPaymentApi>, IPaymentClient {
        private readonly IAppPlatform _appPlatform;
        private readonly IMapper _mapper;
        /// <summary>
        /// Backing field for PurchasingSemaphore, which creates it on first access.
        /// </summary>
        private SemaphoreSlim _ps;

        public PaymentClient(IHeadersService headersService, IConnectivityService connectivityService,
            IMvxLog mvxLog, IApiExceptionHandlerService apiExceptionHandlerService, IAppPlatform appPlatform,
            IMapper mapper) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog) {
            _appPlatform = appPlatform;
            _mapper = mapper;
        }

        public Task<PaymentResponseDto> GetPaymentRequest(PaymentRequestDto paymentRequestDto) {
            return Call(api => api.GetPaymentRequest(Config.CreatePaymentFunctionKey, paymentRequestDto));
        }

        /// <summary>
        /// failSilently picks the request priority: true gives Priority.Speculative and false gives
        /// Priority.UserInitiated.
        /// </summary>
        public Task<List<ProductDto>> GetProductList(bool failSilently) {
            Func<IPaymentApi, Task<List<ProductDto>>>
                func = (api) => api.GetProductList(Config.ProductsFunctionKey);

            return Call(func, 3, 10, failSilently ? Priority.Speculative : Priority.UserInitiated);
        }

        public Task<PaymentInfoDto> VerifyPlayStorePurchase(PlayStoreTransactionInfoDto playStoreTransactionInfoDto) {
            return Call(api => api.VerifyPlayStorePurchase(
                Config.PlayStorePaymentWebhookFunctionKey, playStoreTransactionInfoDto));
        }

        public Task<List<OrderDto>> GetOrderHistory(bool failSilently) {
            Func<IPaymentApi, Task<List<OrderDto>>> func =
                (api) => api.GetOrderHistory(Config.OrderHistoryFunctionKey);

            return Call(func, 3, 10, failSilently ? Priority.Speculative : Priority.UserInitiated);
        }

        /// <summary>
        /// The caller works with domain types only; the DTO mapping happens here on both sides of
        /// the call.
        /// </summary>
        public async Task<VoucherCodePaymentResponse> MakeVoucherCodePayment(
            VoucherCodePaymentRequest voucherCodePaymentRequest) {
            var voucherCodePaymentRequestDto = _mapper.Map<VoucherCodePaymentRequestDto>(voucherCodePaymentRequest);

            var voucherCodePaymentResponseDto = await Call(api => api.MakeVoucherCodePayment(
                Config.VoucherCodePaymentFunctionKey, voucherCodePaymentRequestDto)).ConfigureAwait(false);

            return _mapper.Map<VoucherCodePaymentResponse>(voucherCodePaymentResponseDto);
        }

        /// <summary>
        /// Holds one slot (1, 1), so the second of two concurrent purchase operations waits until
        /// the first releases it.
        /// </summary>
        private SemaphoreSlim PurchasingSemaphore {
            get { return _ps ?? (_ps = new SemaphoreSlim(1, 1)); }
        }

        /// <summary>
        /// Returns true only when the final reply reports Updated. A null reply or a null Content
        /// is not retried and yields false.
        /// </summary>
        public async Task<bool> UpdateAppStoreTransactions(AppStoreTransactionUpdateDto appStoreTransactionUpdate,
            int retryAttempts = 5, bool failSilently = false) {
            await PurchasingSemaphore.WaitAsync().ConfigureAwait(false);

            try {
                // The policy retries only when Content.Updated is exactly false. With the default
                // retryAttempts of 5, that means at most 6 calls, spaced one second apart.
                var apiResponse = await Policy
                    .HandleResult<ApiResponse<AppStoreTransactionResponseDto>>(
                        response => response?.Content?.Updated == false)
                    .WaitAndRetryAsync(
                        retryAttempts,
                        i => TimeSpan.FromSeconds(1),
                        (result, timeSpan, retryCount, context) => {
                            // Before each retry, the receipt is reloaded from the platform, so the
                            // next attempt sends the current receipt data.
                            appStoreTransactionUpdate.Receipt = _appPlatform.GetReceiptData();
                        })
                    .ExecuteAsync(async () =>
                        await Call(api => api.UpdateAppStoreTransactions(
                                Config.UpdateAppStoreTransactionsFunctionKey, appStoreTransactionUpdate),
                            0, 15).ConfigureAwait(false))
                    .ConfigureAwait(false);

                return apiResponse?.Content?.Updated ?? false;
            } finally {
                // The release sits in finally so that an exception thrown by Call or the policy
                // cannot leave the semaphore held and block later purchase calls.
                PurchasingSemaphore.Release();
            }
        }

        public async Task<bool> ConsumeAppStoreProduct(ConsumeProductRequestDto consumeProductRequestDto,
            bool mustConsumeProduct) {
            await PurchasingSemaphore.WaitAsync().ConfigureAwait(false);

            try {
                // A reply with a missing response or missing Content is always invalid and is
                // retried. When mustConsumeProduct is set, the reply must also report
                // ProductConsumed as true. Otherwise any reply with Content is accepted.
                bool IsValidResult(IApiResponse<ConsumeProductResponseDto> consumeProductResponse) {
                    var resultIsValid =
                        !(consumeProductResponse is null || consumeProductResponse.Content is null);

                    if (!resultIsValid) {
                        return false;
                    }

                    if (mustConsumeProduct) {
                        return consumeProductResponse.Content?.ProductConsumed ?? false;
                    }

                    return true;
                }

                // Up to 5 retries one second apart, so at most 6 calls are made; the last reply is
                // used even if it is still invalid.
                var apiResponse = await Policy.HandleResult<ApiResponse<ConsumeProductResponseDto>>(
                        consumeProductResponse => !IsValidResult(consumeProductResponse))
                    .WaitAndRetryAsync(
                        5,
                        i => TimeSpan.FromSeconds(1), (result, timeSpan, retryCount, context) => { })
                    .ExecuteAsync(async () => await Call(
                            api => api.ConsumeAppStoreProduct(
                                Config.ConsumeAppStoreProductFunctionKey, consumeProductRequestDto),
                            0, 15
                        ).ConfigureAwait(false)
                    ).ConfigureAwait(false);

                // Even when mustConsumeProduct is false and the reply was accepted, the method
                // returns false unless the reply reports ProductConsumed.
                return apiResponse?.Content?.ProductConsumed ?? false;
            } finally {
                PurchasingSemaphore.Release();
            }
        }
    }
}
