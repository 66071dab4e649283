/*
 * Bundles the checkout answer: button text, a product and a discount product, bundle promotions,
 * voucher permission, WoodYouCare stats and product promotions.
 */
using Torraria.Dto.Bundles;
using Torraria.Dto.Orders;
using Torraria.Dto.WoodYouCare;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Torraria.Dto.Checkout
{
    public class CheckoutDataResponseDto
    {       
        [JsonProperty(PropertyName = "buy_now_button_text")]
        public string BuyNowButtonText { get; set; }

        /// <summary>
        /// The keys productdto and discount_productdto are spelled differently from the property
        /// names; renaming a property leaves the wire key unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "productdto")]
        public ProductDto Product { get; set; }

        [JsonProperty(PropertyName = "discount_productdto")]
        public ProductDto DiscountProduct { get; set; }

        [JsonProperty(PropertyName = "bundle_promotions")]
        public List<BundlePromotionDto> BundlePromotions { get; set; }

        [JsonProperty(PropertyName = "can_pay_with_voucher")]
        public bool CanPayWithVoucher { get; set; }

        [JsonProperty(PropertyName ="wood_you_care_stats")]
        public WoodYouCareCheckoutDto WoodYouCareCheckout { get; set; }

        /// <summary>
        /// Starts as an empty list, whereas BundlePromotions has no initializer and stays null when
        /// its key is missing.
        /// </summary>
        [JsonProperty("promotions")]
        public IList<CheckoutProductPromotionDto> CheckoutProductPromotions { get; set; } = new List<CheckoutProductPromotionDto>();
    }
}
