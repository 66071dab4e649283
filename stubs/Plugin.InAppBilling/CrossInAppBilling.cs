// BILLING STAND-IN for Plugin.InAppBilling (not served here), written from the calls in 002 (AppStore/PlayStore
// InAppPurchaseService) and 001 (PaymentCoreService, PaymentsExceptionHandlerService).
// It ANSWERS UNPAID: there is no store, so no purchase completes (PurchaseAsync throws InAppBillingPurchaseException
// with PurchaseError.UserCancelled, which both callers handle as a cancelled purchase) and no purchase is found
// (GetPurchasesAsync is empty), so there is none to consume.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Plugin.InAppBilling
{
    public enum ItemType
    {
        InAppPurchase,
        Subscription
    }

    // Unknown first, so that a purchase nobody filled in never reads as Purchased.
    public enum PurchaseState
    {
        Unknown,
        Purchased,
        Canceled,
        Failed
    }

    public enum ConsumptionState
    {
        NoYetConsumed,
        Consumed
    }

    public enum PurchaseError
    {
        GeneralError,
        UserCancelled,
        InvalidPurchase
    }

    public class InAppBillingPurchase
    {
        public string Id { get; set; }
        public string ProductId { get; set; }
        public string PurchaseToken { get; set; }
        public PurchaseState State { get; set; }
        public ConsumptionState ConsumptionState { get; set; }
        /// <summary>The signed receipt handed to the verifier.</summary>
        public string OriginalJson { get; set; }
        public string Signature { get; set; }
    }

    public class InAppBillingPurchaseException : Exception
    {
        public InAppBillingPurchaseException(PurchaseError error, string message = null) : base(message ?? error.ToString())
        {
            PurchaseError = error;
        }

        public PurchaseError PurchaseError { get; }
    }

    public interface IInAppBillingVerifyPurchase
    {
        Task<bool> VerifyPurchase(string signedData, string signature, string productId = null, string transactionId = null);
    }

    public interface IInAppBilling : IDisposable
    {
        Task<bool> ConnectAsync(bool enablePendingPurchases = true);
        Task DisconnectAsync();
        Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null);
        Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType);
        Task<bool> ConsumePurchaseAsync(string productId, string purchaseToken);
    }

    public static class CrossInAppBilling
    {
        private static readonly object Lock = new object();
        private static IInAppBilling _current;

        public static bool IsSupported => true;

        public static IInAppBilling Current
        {
            get
            {
                lock (Lock) return _current ??= new UnpaidInAppBilling();
            }
        }

        public static void Dispose()
        {
            lock (Lock)
            {
                _current?.Dispose();
                _current = null;
            }
        }

        private sealed class UnpaidInAppBilling : IInAppBilling
        {
            public Task<bool> ConnectAsync(bool enablePendingPurchases = true) => Task.FromResult(true);

            public Task DisconnectAsync() => Task.CompletedTask;

            public Task<InAppBillingPurchase> PurchaseAsync(string productId, ItemType itemType, IInAppBillingVerifyPurchase verifyPurchase = null)
                => Task.FromException<InAppBillingPurchase>(new InAppBillingPurchaseException(PurchaseError.UserCancelled, "No purchase was made: there is no store in this build."));

            public Task<IEnumerable<InAppBillingPurchase>> GetPurchasesAsync(ItemType itemType)
                => Task.FromResult<IEnumerable<InAppBillingPurchase>>(new List<InAppBillingPurchase>());

            public Task<bool> ConsumePurchaseAsync(string productId, string purchaseToken) => Task.FromResult(false);

            public void Dispose()
            {
            }
        }
    }
}
