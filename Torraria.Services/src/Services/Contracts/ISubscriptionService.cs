/*
 * Contract for starting, restoring and cancelling subscriptions; it does not extend
 * IUserDataCommandListener.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain.Models.Payments;

namespace Torraria.Services.Services.Contracts
{
    public interface ISubscriptionService
    {
        /// <summary>
        /// The order id is nullable, so a start can be requested without one.
        /// </summary>
        Task<SubscriptionResponse> StartTorrariaPlusSubscription(Guid? appStoreSubscriptionOrderId);

        Task<bool> RestoreSubscriptions();

        Task<bool> CancelSubscription(Guid productId);

        Task<bool> CancelTorrariaTierSubscription();
    }
}
