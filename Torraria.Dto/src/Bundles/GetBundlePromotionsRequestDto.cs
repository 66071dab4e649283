/*
 * Asks for the bundle promotions of one ProductBundleType from Torraria.Dto.Payments. It also
 * flags whether the caller has a Torraria Plus subscription.
 */
using Torraria.Dto.Payments;
using Newtonsoft.Json;

namespace Torraria.Dto.Bundles
{
    public class GetBundlePromotionsRequestDto
    {
        [JsonProperty(PropertyName = "product_bundle_type")]
        public ProductBundleType ProductBundleType { get; set; }

        [JsonProperty(PropertyName = "has_torraria_plus_subscription")]
        public bool HasTorrariaPlusSubscription { get; set; }
    }
}
