/*
 * Contract that buys a checkout item through in-app billing, with the plugin's ItemType choosing
 * the purchase kind.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Dto.Payments;
using Plugin.InAppBilling;

namespace Torraria.Services.Services.Contracts
{
    public interface IPlayStoreInAppPurchaseService
    {
        Task<PaymentStatus> MakeInAppPurchase(CheckoutItem checkoutItem, ItemType purchaseItemType);
    }
}
