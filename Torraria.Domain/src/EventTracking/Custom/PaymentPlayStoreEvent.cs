/*
 * Tags a payment event as coming from the play store; both constructors forward unchanged to the
 * base payment store event, and only the tracking identifier differs.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.Models;

namespace Torraria.Domain.EventTracking.Custom
{
    public class PaymentPlayStoreEvent : PaymentStoreEvent
    {
        public PaymentPlayStoreEvent(
            PaymentEventType paymentEventType,
            CheckoutItem checkoutItem) : base(paymentEventType, checkoutItem)
        {
        }

        public PaymentPlayStoreEvent(
            PaymentEventType paymentEventType,
            string failureReason,
            CheckoutItem checkoutItem)
            : base(paymentEventType, failureReason, checkoutItem)
        {
        }

        /// <summary>
        /// Rebuilt on every read from the inherited event type, so a type that renders as X gives
        /// payment_playStore_X.
        /// </summary>
        public override string TrackingId => $"payment_playStore_{PaymentEventType}";
    }
}
