/*
 * Promotion panel variant whose only change is supplying the match-parent campaign layout through
 * LayoutId.
 */
using Android.Content;
using Android.Util;

namespace Torraria.Droid.Features.Common.Views.ProductPurchasePromotionModel
{
    internal sealed class ProductPurchasePromotionModelMatchParentView : ProductPurchasePromotionModelView
    {
        public ProductPurchasePromotionModelMatchParentView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        protected override int LayoutId => Resource.Layout.product_campaign_model_match_parent_layout;
    }
}
