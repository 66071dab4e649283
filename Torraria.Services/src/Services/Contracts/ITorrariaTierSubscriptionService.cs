/*
 * Declares the domain-level tier subscription service, which is also an IUserDataCommandListener.
 * It pairs asynchronous subscription and promotion lookups with synchronous checks that either
 * work from a subscription already held or take no input.
 */
using Torraria.Domain.Models.Payments;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ITorrariaTierSubscriptionService : IUserDataCommandListener
    {
        Task<TorrariaTierSubscription> GetTorrariaTierSubscription(bool refresh = false, bool failSilently = false);

        Task<bool> HasTorrariaTierSubscription(string productCode, bool refreshCache);

        Task<bool> HasActiveTorrariaTierSubscription(bool refreshCache = false);

        /// <summary>
        /// Takes the subscription as an argument and returns synchronously, so it works on one the
        /// caller already holds.
        /// </summary>
        bool IsActiveSubscription(TorrariaTierSubscription torrariaTierSubscription, string productCode);

        Task<bool> EntitledToFreeTorrariaPlusTrial();

        Task<ProductPromotion> GetTorrariaPlusPromotion(bool refreshCache = false);

        bool ShouldDisableTorrariaPlusFeatures();

        bool ShouldRefreshTorrariaTierSubscription(TorrariaTierSubscription torrariaTierSubscription);
    }
}
