using Torraria.Domain.Models.Orders;
using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Payments
{
    /// <summary>
    /// Result of a payment attempt; CheckoutUrl is only filled when an alternative mechanism hands
    /// off to an external checkout.
    /// </summary>
    public class PaymentResponse
    {
        //! The payment mechanism that was used to process the payment
        public PaymentMechanism PaymentMechanism { get; set; }

        //! A checkout url provided by the alternative payment mechanism
        public string CheckoutUrl { get; set; }

        //! The order information that was processed 
        public Order Order { get; set; }

        //! The status of the payment

        public PaymentStatus Status { get; set; }

        //! The date of creation of the payment
        public DateTime CreatedOn { get; set; }

        //! The date when the payment expires
        public DateTime? ExpiresOn { get; set; }
    }
}
