/*
 * Reports a failed payment with one of two kinds of status: a payment status or a store purchase
 * state. Each constructor sets only its own nullable property and leaves the other null.
 */
using System;
using Torraria.Dto.Payments;
using Plugin.InAppBilling;

namespace Torraria.Services.Exceptions
{
    public class PaymentException : Exception
    {
        public PaymentStatus? PaymentStatus { get; }

        public PaymentException(string message, PaymentStatus paymentStatus)
            : base(message)
        {
            this.PaymentStatus = paymentStatus;
        }

        public PurchaseState? PurchaseState { get; }

        public PaymentException(string message, PurchaseState purchaseState)
            : base(message)
        {
            this.PurchaseState = purchaseState;
        }
    }
}
