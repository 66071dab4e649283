/*
 * Restores App Store purchases by refreshing the store transactions, then restoring subscriptions,
 * then finishing all pending platform transactions, in that order.
 */
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Services
{
    public class AppStoreInAppPurchaseCoreService : IAppStoreInAppPurchaseCoreService
    {
        readonly ISubscriptionService _subscriptionService;
        readonly IAppStoreInAppPurchaseService _appStoreInAppPurchaseService;
        readonly IAppPlatform _appPlatform;

        public AppStoreInAppPurchaseCoreService(
            ISubscriptionService subscriptionService,
            IAppStoreInAppPurchaseService appStoreInAppPurchaseService,
            IAppPlatform appPlatform)
        {
            _subscriptionService = subscriptionService;
            _appStoreInAppPurchaseService = appStoreInAppPurchaseService;
            _appPlatform = appPlatform;
        }

        public async Task RestorePurchases()
        {
            var purchasesUpdated = await _appStoreInAppPurchaseService.UpdateAppStoreTransactions(true);

            // When the refresh reports no update, subscriptions are not restored and transactions
            // are left unfinished.
            if (!purchasesUpdated)
            {
                return;
            }

            await _subscriptionService.RestoreSubscriptions();
            // Runs only after RestoreSubscriptions completes; an exception from that call skips
            // this step.
            await _appPlatform.FinishAllTransactions();
        }
    }
}
