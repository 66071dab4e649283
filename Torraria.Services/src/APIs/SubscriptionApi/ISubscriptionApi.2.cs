/*
 * Refit contract for the tier subscription and its promotion: reading, starting, restoring and
 * cancelling, each with the key as code.
 */
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using Polly;
using Refit;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.SubscriptionApi
{
    public interface ISubscriptionApi
    {
        [Get("/GetTorrariaTierSubscription")]
        Task<TorrariaTierSubscriptionDto> GetTorrariaTierSubscription([AliasAs("code")] string getTorrariaTierSubscriptionFunctionKey);

        /// <summary>
        /// Posts the subscription request DTO and returns a SubscriptionResponseDto.
        /// </summary>
        [Post("/StartTorrariaTierSubscription")]
        Task<SubscriptionResponseDto> StartTorrariaTierSubscription([AliasAs("code")] string startTorrariaTierSubscriptionFunctionKey, 
                                                                  [Body] SubscriptionRequestDto subscriptionRequestDto);

        /// <summary>
        /// Posts the restore request as the body and returns only a status through ApiResponse.
        /// </summary>
        [Post("/RestoreSubscriptions")]
        Task<ApiResponse<object>> RestoreSubscriptions([AliasAs("code")] string restoreSubscriptionsFunctionKey, 
                                                       [Body] RestoreSubscriptionsRequestDto restoreSubscriptionsRequestDto);

        /// <summary>
        /// The product Guid goes in the query string as product_id; this POST has no body.
        /// </summary>
        [Post("/CancelSubscription")]
        Task<ApiResponse<object>> CancelSubscription([AliasAs("code")] string cancelSubscriptionFunctionKey, 
                                                     [AliasAs("product_id")] System.Guid productId);

        [Get("/TorrariaPlusPromotion")]
        Task<ProductPromotionDto> GetTorrariaPlusPromotion([AliasAs("code")] string torrariaPlusPromotionFunctionKey);
    }
}
