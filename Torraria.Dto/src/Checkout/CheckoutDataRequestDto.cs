/*
 * Inputs for building checkout data for one license plate and product.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
namespace Torraria.Dto.Checkout
{
    public class CheckoutDataRequestDto
    {                
        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("product_id")]
        public Guid ProductId { get; set; }

        /// <summary>
        /// The C# name differs from the JSON key has_torraria_plus_subscription; only the key
        /// counts on the wire.
        /// </summary>
        [JsonProperty(PropertyName = "has_torraria_plus_subscription")]
        public bool CheckHasTorrariaPlusSubscription { get; set; }

        /// <summary>
        /// Nullable, so the key can be absent without implying a tick count of zero.
        /// </summary>
        [JsonProperty(PropertyName = "last_premium_purchased_ticks")]
        public long? LastPremiumPurchasedTicks { get; set; }

        [JsonProperty("checkout_config")]
        public Dictionary<string, string> CheckoutConfig { get; set; }
    }
}
