/*
 * Describes a price promotion for display, with original and new prices and product codes. It
 * raises property change notifications, and its buy command is settable so the purchase action can
 * be attached.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Torraria.Core.Features.ProductPurchasePromotions
{
    public interface IProductPurchasePromotionModel : IMvxNotifyPropertyChanged
    {
        string Title { get; }

        string PromotionEndsText { get; }

        string OriginalPrice { get; }

        string NewPrice { get; }

        string OriginalProductCode { get; }

        string NewProductCode { get; }

        IMvxAsyncCommand BuyCommand { get; set; }

        string CustomButtonText { get; }
    }
}
