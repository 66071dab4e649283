using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Payments
{
    /// <summary>
    /// State of one payment attempt; an order may carry several of these in its payment history.
    /// </summary>
    public class PaymentInfo
    {
        //! The current status of the payment
        public PaymentStatus Status { get; set; }

        //! The creation date of the payment
        public DateTime CreatedOn { get; set; }

        //! The expiry date of the payment
        public DateTime? ExpiresOn { get; set; }

        //! The order Id of the payment
        public Guid? OrderId { get; set; }
    }
}
