/*
 * Holds the read-only texts, prices and product codes describing one purchase promotion, plus a
 * buy command that can be replaced after construction. Only BuyCommand raises property-change
 * notifications, because every other value is fixed by the constructor and cannot change
 * afterwards.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.Features.ProductPurchasePromotions
{
    internal sealed class ProductPurchasePromotionModel : MvxNotifyPropertyChanged, IProductPurchasePromotionModel
    {
        private IMvxAsyncCommand _buyCommand;

        public ProductPurchasePromotionModel(string title,
            string promotionEndsText,
            string originalPrice,
            string newPrice,
            string originalProductCode,
            string newProductCode,
            IMvxAsyncCommand buyCommand,
            string customButtonText)
        {
            Title = title;
            PromotionEndsText = promotionEndsText;
            OriginalPrice = originalPrice;
            NewPrice = newPrice;
            OriginalProductCode = originalProductCode;
            NewProductCode = newProductCode;
            BuyCommand = buyCommand;
            CustomButtonText = customButtonText;
        }

        public string Title { get; }
        public string PromotionEndsText { get; }
        public string OriginalPrice { get; }
        public string NewPrice { get; }
        public string OriginalProductCode { get; }
        public string NewProductCode { get; }

        public IMvxAsyncCommand BuyCommand
        {
            get => _buyCommand;
            set
            {
                // Skipping equal values avoids a redundant PropertyChanged when the same command
                // is assigned again, including null assigned over null.
                if (Equals(_buyCommand, value))
                {
                    return;
                }

                _buyCommand = value;
                RaisePropertyChanged(() => BuyCommand);
            }
        }

        public string CustomButtonText { get; }
    }
}
