using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// Result of starting a subscription; OrderId may be null when no order was created.
    /// </summary>
    public class SubscriptionResponse
    {
        //! The payment mechanism that was used to process the payment
        public PaymentMechanism PaymentMechanism { get; set; }

        //! A checkout url provided by the alternative payment mechanism
        public string CheckoutUrl { get; set; }

        //! The status of the payment
        public PaymentStatus Status { get; set; }

        //! The order Id of the products provided
        public Guid? OrderId { get; set; }
    }
}
