/*
 * Promotion panel variant whose only change is supplying the wrap-content campaign layout through
 * LayoutId.
 */
using Android.Content;
using Android.Util;

namespace Torraria.Droid.Features.Common.Views.ProductPurchasePromotionModel
{
    internal sealed class ProductPurchasePromotionModelWrapContentView : ProductPurchasePromotionModelView
    {
        public ProductPurchasePromotionModelWrapContentView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        protected override int LayoutId => Resource.Layout.product_campaign_model_wrap_content_layout;
    }
}
