/*
 * Asks for the bundle promotions of one ProductBundleType, together with whether the user holds a
 * TorrariaPlus subscription.
 */
using Torraria.Dto.Payments;

namespace Torraria.Domain.Models.Bundles
{
    public class GetBundlePromotionsRequest
    {
        public ProductBundleType ProductBundleType { get; set; }

        public bool HasTorrariaPlusSubscription { get; set; }
    }
}
