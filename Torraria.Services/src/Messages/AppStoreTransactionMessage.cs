/*
 * Messenger message that reports the outcome of an app-store transaction, carrying the store
 * product id and the resulting payment status as read-only values.
 */
using MvvmCross.Plugin.Messenger;
using Torraria.Dto.Payments;

namespace Torraria.Services.Messages
{
    public class AppStoreTransactionMessage : MvxMessage
    {
        public AppStoreTransactionMessage(object sender, string appStoreProductId, PaymentStatus paymentStatus)
           : base(sender)
        {
            AppStoreProductId = appStoreProductId;
            PaymentStatus = paymentStatus;
        }

        public string AppStoreProductId { get; }

        public PaymentStatus PaymentStatus { get; }
    }
}
