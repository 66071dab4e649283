using Torraria.Domain.Models.Bundles;
using System.Collections.Generic;

namespace Torraria.Domain.Models.Checkout
{
    /// <summary>
    /// Everything the checkout screen shows; the promotions list starts empty rather than null.
    /// </summary>
    public class CheckoutDataResponse
    {
        //! Product the user wants to buy
        public Product Product { get; set; }

        //! Product the user wants to buy for a discounted price
        public Product? DiscountProduct { get; set; }

        //! Bundle promotions that could be used to discount the price
        public IList<BundlePromotion>? BundlePromotions { get; set; }

        //! Promotional information for the product
        public IList<CheckoutProductPromotion> CheckoutProductPromotions { get; set; } = new List<CheckoutProductPromotion>();

        /// Text to show on the buy button
        public string BuyNowButtonText { get; set; }

        //! Ability to pay with a voucher
        public bool CanPayWithVoucher { get; set; }
    }
}
