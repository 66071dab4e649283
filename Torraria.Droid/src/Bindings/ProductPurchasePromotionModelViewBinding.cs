/*
 * One-way binding that renders an IProductPurchasePromotionModel in a
 * ProductPurchasePromotionModelView. Each part of the model goes through a setter on the view:
 * title, expiry text, old and new price, buy command and custom button text. Values that are not
 * such a model are ignored and leave the view as it was.
 */
using Torraria.Core.Features.ProductPurchasePromotions;
using Torraria.Droid.Features.Common.Views.ProductPurchasePromotionModel;
using MvvmCross.Binding;
using MvvmCross.Binding.Bindings.Target;
using System;


namespace Torraria.Droid.Bindings
{
    internal sealed class ProductPurchasePromotionModelViewBinding : MvxTargetBinding
    {
        public const string TargetPropertyName = "ProductPurchasePromotionView";

        private readonly ProductPurchasePromotionModelView _productPurchasePromotionModelView;

        public ProductPurchasePromotionModelViewBinding(ProductPurchasePromotionModelView productPurchasePromotionModelView) : base(productPurchasePromotionModelView)
        {
            this._productPurchasePromotionModelView = productPurchasePromotionModelView;
        }

        public override Type TargetType => typeof(ProductPurchasePromotionModelViewBinding);

        public override MvxBindingMode DefaultMode => MvxBindingMode.OneWay;

        public override void SetValue(object value)
        {
            if (value is not IProductPurchasePromotionModel productPurchasePromotionModel)
                return;

            _productPurchasePromotionModelView.SetPromotionTitle(productPurchasePromotionModel.Title);
            _productPurchasePromotionModelView.SetPromotionExpiry(productPurchasePromotionModel.PromotionEndsText);
            _productPurchasePromotionModelView.SetOldPrice(productPurchasePromotionModel.OriginalPrice);
            _productPurchasePromotionModelView.SetPrice(productPurchasePromotionModel.NewPrice);
            // The command object is handed to the view as is; this binding never executes it.
            _productPurchasePromotionModelView.SetBuyCommand(productPurchasePromotionModel.BuyCommand);
            // CustomButtonText feeds three setters: the text itself, its visibility and the
            // visibility of the prices container, so changing that one value can change the label
            // and both visibility states.
            _productPurchasePromotionModelView.SetCustomButtonText(productPurchasePromotionModel.CustomButtonText);
            _productPurchasePromotionModelView.SetCustomButtonTextVisibility(productPurchasePromotionModel.CustomButtonText);
            _productPurchasePromotionModelView.SetPurchasePromotionPricesContainerVisibility(productPurchasePromotionModel.CustomButtonText);
        }
    }
}
