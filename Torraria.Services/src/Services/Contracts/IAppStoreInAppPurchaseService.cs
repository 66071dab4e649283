/*
 * Declares an App Store purchase for a CheckoutItem that returns a PaymentUpdateMessage, and a
 * transaction update returning bool.
 */
using Torraria.Domain.Models;
using Torraria.Services.Messages;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IAppStoreInAppPurchaseService
    {
        Task<PaymentUpdateMessage> MakeAppStoreInAppPurchase(CheckoutItem checkoutItem);

        Task<bool> UpdateAppStoreTransactions(bool failSilently);
    }
}
