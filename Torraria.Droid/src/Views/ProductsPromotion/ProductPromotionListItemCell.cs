/*
 * Inflates the promotion cell layout with an IProductPromotionListItemModel as its data context
 * and binds its image, texts, buttons and visibility to that model through MvvmCross. Binding
 * happens once, in the constructor. Several views are bound twice to one model property: once for
 * content and once for visibility through the named "ViewGoneBinding" or "ViewGoneReversedBinding"
 * targets. As a result, one value drives both what a view shows and whether it shows at all.
 */
using Android.Content;
using Torraria.Core.Features.ProductsPromotion.ViewModels;
using FFImageLoading.Cross;
using MvvmCross.Binding.BindingContext;
using Android.Widget;
using Android.Util;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Views.ProductsPromotion
{
    public sealed class ProductPromotionListItemCell : MvxView<IProductPromotionListItemModel>
    {
        /// <summary>
        /// The base constructor inflates the layout and sets the model as the binding context,
        /// which SetBinding depends on.
        /// </summary>
        public ProductPromotionListItemCell(Context context, IAttributeSet attrs, IProductPromotionListItemModel productPromotionListItemModel)
            : base(context, attrs, Resource.Layout.view_product_promotion_list_item_cell, productPromotionListItemModel)
        {
            SetBinding();
        }

        private void SetBinding()
        {
            // These lookups must follow inflation by the base constructor, or they would find
            // nothing.
            var productPromotionImage = FindViewById<MvxCachedImageView>(Resource.Id.ProductPromotionImage);
            var productNameTextView = FindViewById<TextView>(Resource.Id.ProductNameTextView);
            var productButton = FindViewById<Button>(Resource.Id.ProductButton);
            var moreInformationButton = FindViewById<Button>(Resource.Id.MoreInformationButton);
            var originalPriceTextView = FindViewById<StrikeThroughTextView>(Resource.Id.OriginalPriceStrikeThroughTextView);
            var priceLinearLayout = FindViewById<LinearLayout>(Resource.Id.PriceLinearLayout);
            var newPriceTextView = FindViewById<TextView>(Resource.Id.NewPriceTextView);
            var ribbonImage = FindViewById<ImageView>(Resource.Id.RibbonImage);
            var informationButtonTextView = FindViewById<TextView>(Resource.Id.InformationButton);
            var promotionDaysLeftTextView = FindViewById<TextView>(Resource.Id.PromotionDaysLeftTextView);
            var customButtonTextView = FindViewById<TextView>(Resource.Id.CustomButton);
            var customButtonLinearLayout = FindViewById<LinearLayout>(Resource.Id.CustomButtonLinearLayout);

            var bindingSet = this.CreateBindingSet<ProductPromotionListItemCell, IProductPromotionListItemModel>();

            // The cached image view loads whatever path IconUrl holds through its ImagePath
            // property.
            bindingSet.Bind(productPromotionImage).For(x => x.ImagePath).To(vm => vm.IconUrl);
            bindingSet.Bind(productNameTextView).To(vm => vm.ProductName);
            // Binding a Button to a command uses its default click target, so a tap runs the
            // model's command.
            bindingSet.Bind(productButton).To(vm => vm.ProductClickCommand);
            bindingSet.Bind(moreInformationButton).To(vm => vm.MoreInformationClickCommand);
            bindingSet.Bind(informationButtonTextView).To(vm => vm.InformationButtonText);
            bindingSet.Bind(originalPriceTextView).To(x => x.OriginalPrice);
            // The price box's visibility follows OriginalPrice, while the strike-through view
            // above shows the same value as text.
            bindingSet.Bind(priceLinearLayout).For("ViewGoneBinding").To(x => x.OriginalPrice );
            bindingSet.Bind(newPriceTextView).To(vm => vm.NewPrice);
            // The ribbon is set through the "Image" target from a name, not a URL.
            bindingSet.Bind(ribbonImage).For("Image").To(vm => vm.RibbonImageName);
            bindingSet.Bind(promotionDaysLeftTextView).To(vm => vm.PromotionEndsAt);
            // PromotionEndsAt drives both the days-left text and whether that text view is shown.
            bindingSet.Bind(promotionDaysLeftTextView).For("ViewGoneBinding").To(vm => vm.PromotionEndsAt);
            bindingSet.Bind(customButtonTextView).To(vm => vm.CustomButtonText);
            // The custom button text and the price box use opposite visibility bindings on the
            // same value, so exactly one of the two states is shown for any CustomButtonText.
            bindingSet.Bind(customButtonTextView).For("ViewGoneBinding").To(vm => vm.CustomButtonText);
            bindingSet.Bind(customButtonLinearLayout).For("ViewGoneReversedBinding").To(vm => vm.CustomButtonText);

            // None of the bindings above take effect until Apply is called.
            bindingSet.Apply();
        }
    }
}
