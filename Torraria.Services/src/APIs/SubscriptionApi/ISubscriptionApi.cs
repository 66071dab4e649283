/*
 * Refit contract for the subscription endpoints: looking up and starting a tier subscription,
 * restoring and cancelling subscriptions, and fetching a promotion. Every method takes a function
 * key string as its first argument. Arguments marked Body are serialized into the request body.
 */
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using Newtonsoft.Json;
using Refit;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.SubscriptionApi
{
    public interface ISubscriptionApi
    {
        [Get("/GetTorrariaTierSubscription")]
        Task<TorrariaTierSubscriptionDto> GetTorrariaTierSubscription(
            string getTorrariaTierSubscriptionFunctionKey);

        [Post("/StartTorrariaTierSubscription")]
        Task<SubscriptionResponseDto> StartTorrariaTierSubscription(
            string startTorrariaTierSubscriptionFunctionKey,
            [Body] SubscriptionRequestDto subscriptionRequestDto);

        /// <summary>
        /// Returning ApiResponse&lt;object&gt; gives the caller the status code and any error
        /// together with the content, instead of a typed DTO.
        /// </summary>
        [Post("/RestoreSubscriptions")]
        [Headers("Content-Type: application/json")]
        Task<ApiResponse<object>> RestoreSubscriptions(
            string restoreSubscriptionsFunctionKey,
            [Body] RestoreSubscriptionsRequestDto restoreSubscriptionsRequestDto);

        [Post("/CancelSubscription")]
        [Headers("Content-Type: application/json")]
        Task<ApiResponse<object>> CancelSubscription(string cancelSubscriptionFunctionKey, Guid productId);

        [Get("/GetTorrariaPlusPromotion")]
        Task<ProductPromotionDto> GetTorrariaPlusPromotion(string torrariaPlusPromotionFunctionKey);
    }
}
