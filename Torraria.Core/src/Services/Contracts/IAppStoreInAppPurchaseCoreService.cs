/*
 * Declares a single awaitable operation, RestorePurchases, whose Task carries no result value.
 */
using System.Threading.Tasks;

namespace Torraria.Core.Services.Contracts
{
    public interface IAppStoreInAppPurchaseCoreService
    {
        Task RestorePurchases();
    }
}
