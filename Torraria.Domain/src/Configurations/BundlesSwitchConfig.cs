/*
 * Binds a JSON list of bundle switches; each switch names a bundle type, carries a plus-only flag
 * and lists that bundle's promotions.
 */
using System.Collections.Generic;
using Torraria.Domain.Models.Bundles;
using Torraria.Dto.Payments;
using Newtonsoft.Json;

namespace Torraria.Domain.Configurations
{
    public class BundlesSwitchConfig
    {
        /// <summary>
        /// Stays null when the key is absent from the JSON, because the property has no
        /// initializer.
        /// </summary>
        [JsonProperty("bundle_switches")]
        public List<BundleSwitch> BundleSwitches { get; set; }
    }

    public class BundleSwitch
    {
        [JsonProperty("product_bundle_type")]
        public ProductBundleType ProductBundleType { get; set; }
        /// <summary>
        /// A JSON document that leaves this key out leaves it false.
        /// </summary>
        [JsonProperty("torraria_plus_only")]
        public bool TorrariaPlusOnly { get; set; }
        [JsonProperty("bundle_promotions")]
        public List<BundlePromotion> BundlePromotions { get; set; }
    }
}
