/*
 * Holds the display data for one product in the promotions list and notifies bindings when its
 * click commands change. All text values, prices included, arrive already formatted and are
 * read-only after construction. The two commands are settable because ProductsPromotionService
 * first creates the model and then assigns them, since the info command needs the model itself.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.Features.ProductsPromotion.ViewModels
{
    public sealed class ProductPromotionListItemModel : MvxNotifyPropertyChanged, IProductPromotionListItemModel
    {
        private IMvxAsyncCommand _moreInformationClickCommand;
        private IMvxAsyncCommand _productClickCommand;

        public ProductPromotionListItemModel(
            string iconUrl,
            string productName,
            string productCode,
            string informationText,
            string informationButtonText,
            string originalPrice,
            string newPrice,
            string ribbonImageName,
            string promotionEndsAt,
            string customButtonText)
        {
            IconUrl = iconUrl;
            ProductName = productName;
            ProductCode = productCode;
            InformationText = informationText;
            InformationButtonText = informationButtonText;
            OriginalPrice = originalPrice;
            NewPrice = newPrice;
            RibbonImageName = ribbonImageName;
            PromotionEndsAt = promotionEndsAt;
            CustomButtonText = customButtonText;
        }

        public string IconUrl { get; }
        public string ProductName { get; }
        public string ProductCode { get; }
        public string InformationText { get; }
        public string InformationButtonText { get; }
        public string OriginalPrice { get; }
        public string NewPrice { get; }
        public string RibbonImageName { get; }
        public string PromotionEndsAt { get; }
        public string CustomButtonText { get; }

        /// <summary>
        /// The setter skips both assignment and notification when the new value equals the current
        /// one, so reassigning the same command raises no PropertyChanged. The expression form of
        /// RaisePropertyChanged supplies the property name without a string literal.
        /// </summary>
        public IMvxAsyncCommand ProductClickCommand
        {
            get => _productClickCommand;
            set
            {
                if (Equals(_productClickCommand, value))
                {
                    return;
                }

                _productClickCommand = value;
                RaisePropertyChanged(() => ProductClickCommand);
            }
        }

        /// <summary>
        /// Uses the same no-change guard as ProductClickCommand. The service sets this to a command
        /// that shows an alert with the product name and information text.
        /// </summary>
        public IMvxAsyncCommand MoreInformationClickCommand
        {
            get => _moreInformationClickCommand;
            set
            {
                if (Equals(_moreInformationClickCommand, value))
                {
                    return;
                }

                _moreInformationClickCommand = value;
                RaisePropertyChanged(() => MoreInformationClickCommand);
            }
        }
    }
}
