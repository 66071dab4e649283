namespace Torraria.Domain.Models.Checkout
{
    using System;

    /// <summary>
    /// Represents a promotion for a bundle during checkout.
    /// </summary>
    public class CheckoutBundlePromotion
    {
        /// <summary>
        /// Gets or sets title of the bundle promotion.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets old price of the bundle.
        /// </summary>
        public string OldPrice { get; set; }

        /// <summary>
        /// Gets or sets new price of the bundle.
        /// </summary>
        public string NewPrice { get; set; }

        /// <summary>
        /// Gets or sets product id.
        /// </summary>
        public Guid ProductId { get; set; }
    }
}
