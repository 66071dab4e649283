/*
 * Closing result of checkout, holding the payment status.
 */
using Torraria.Dto.Payments;

namespace Torraria.Core.ViewModels.Checkout
{
    public class CheckoutViewModelResult
    {
        public CheckoutViewModelResult(PaymentStatus paymentStatus)
        {
            PaymentStatus = paymentStatus;
        }
        
        public PaymentStatus PaymentStatus { get; }
        
        /// <summary>
        /// True only for the Purchased status; every other status counts as not purchased.
        /// </summary>
        public bool Purchased => PaymentStatus == PaymentStatus.Purchased;
    }
}
