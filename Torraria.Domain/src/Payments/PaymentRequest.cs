using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Payments
{
    /// <summary>
    /// Carries what is needed to start a checkout for one product, optionally tied to a license
    /// plate.
    /// </summary>
    public class PaymentRequest
    {
        /// <summary>
        /// Parameterless constructor so the request can be built by property setters or a
        /// serializer.
        /// </summary>
        public PaymentRequest() { }

        public PaymentRequest(Guid productId, PaymentMechanism paymentMechanism, string licensePlateNumber)
        {
            ProductId = productId;
            PaymentMechanism = paymentMechanism;
            LicensePlateNumber = licensePlateNumber;
        }

        //! The PaymentMechanism for the checkout
        public PaymentMechanism PaymentMechanism { get; set; }

        //! The unique Identifier of the product
        public Guid ProductId { get; set; }

        //! The license plate number to attach for the purchase
        public string? LicensePlateNumber { get; set; }
    }
}
