/*
 * Bundle promotion result that declares its own error and success pair, rather than inheriting
 * one, plus the promotion list.
 */
using System.Collections.Generic;

namespace Torraria.Domain.Models.Bundles
{
    public class GetBundlePromotionsResponse
    {
        public string Errors { get; set; }

        public bool IsSuccess { get; set; }

        public List<BundlePromotion> BundlePromotions { get; set; }
    }
}
