/*
 * Client for the subscription endpoints, sending each request through the inherited Call with a
 * function key from Config. The get, start and promotion methods return the DTO task directly.
 * RestoreSubscriptions and CancelSubscription keep only whether the HTTP status was a success.
 */
using System;
using System.Threading.Tasks;
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using Torraria.Services.APIs.SubscriptionApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient.Enums;
using Torraria.Domain.Contracts;

namespace Torraria.Services.Clients {
    internal class SubscriptionClient : ApiClient<ISubscriptionApi>, ISubscriptionClient {
        public SubscriptionClient(IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService, IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog) { }

        /// <summary>
        /// failSilently chooses Priority.Speculative when true and Priority.UserInitiated when
        /// false, matching the other list and detail fetches.
        /// </summary>
        public Task<TorrariaTierSubscriptionDto> GetTorrariaTierSubscription(bool failSilently) {
            Func<ISubscriptionApi, Task<TorrariaTierSubscriptionDto>> func =
                api => api.GetTorrariaTierSubscription(Config.GetTorrariaTierSubscriptionFunctionKey);

            return Call(func, 3, 10, failSilently ? Priority.Speculative : Priority.UserInitiated);
        }

        public Task<SubscriptionResponseDto> StartTorrariaTierSubscription(
            SubscriptionRequestDto subscriptionRequestDto) {
            return Call(api => api.StartTorrariaTierSubscription(
                Config.StartTorrariaTierSubscriptionFunctionKey, subscriptionRequestDto));
        }

        /// <summary>
        /// Only the HTTP outcome is kept; any body in the reply is discarded.
        /// </summary>
        public async Task<bool> RestoreSubscriptions(RestoreSubscriptionsRequestDto restoreSubscriptionsRequestDto) {
            var response = await Call(api => api.RestoreSubscriptions(
                    Config.RestoreSubscriptionsFunctionKey, restoreSubscriptionsRequestDto))
                .ConfigureAwait(false);

            // A null reply is treated as failure, so a missing response yields false in the same
            // way a non-success status does.
            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// The product id travels as a separate argument next to the function key rather than
        /// inside a request DTO.
        /// </summary>
        public async Task<bool> CancelSubscription(Guid productId) {
            var response = await Call(api => api.CancelSubscription(
                Config.CancelSubscriptionFunctionKey, productId)).ConfigureAwait(false);

            // Like RestoreSubscriptions, a null reply or a non-success status both return false.
            return response?.IsSuccessStatusCode ?? false;
        }

        public Task<ProductPromotionDto> GetTorrariaPlusPromotion() {
            return Call(api => api.GetTorrariaPlusPromotion(
                Config.TorrariaPlusPromotionFunctionKey));
        }
    }
}
