/*
 * Declares calls to read the current tier subscription, start one from a request DTO, cancel by
 * product Guid, restore subscriptions and read the plus promotion.
 */
using Torraria.Dto.Payments;
using Torraria.Dto.Subscriptions;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    /// <summary>
    /// API calls for the Torraria tier subscription and its promotion.
    /// </summary>
    public interface ISubscriptionClient
    {
        /// <summary>
        /// failSilently has no default here and must be passed.
        /// </summary>
        Task<TorrariaTierSubscriptionDto> GetTorrariaTierSubscription(bool failSilently);

        Task<SubscriptionResponseDto> StartTorrariaTierSubscription(SubscriptionRequestDto subscriptionRequestDto);

        Task<bool> CancelSubscription(Guid productId);

        Task<ProductPromotionDto> GetTorrariaPlusPromotion();

        Task<bool> RestoreSubscriptions(RestoreSubscriptionsRequestDto restoreSubscriptionsRequestDto);
    }
}
