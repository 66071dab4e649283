using System;

namespace Torraria.Domain.Models.Checkout
{
    /// <summary>
    /// Asks for checkout data for a product; the subscription flag can change the offer.
    /// </summary>
    public class CheckoutDataRequest
    {
        //! The license plate number to attach for the purchase
        public string? LicensePlateNumber { get; set; }

        //! The product to associate with payment
        public Guid ProductId { get; set; }

        //! Does the customer currently have a Torraria+ subscription
        public bool HasTorrariaPlusSubscription { get; set; }
    }
}
