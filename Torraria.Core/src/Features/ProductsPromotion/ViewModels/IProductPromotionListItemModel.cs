/*
 * Describes one row in a product promotion list: icon, name, code, prices, ribbon image,
 * information text and the end of the promotion, plus two commands.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.Features.ProductsPromotion.ViewModels
{
    public interface IProductPromotionListItemModel : IListItem
    {
        string IconUrl { get; }

        string ProductName { get; }

        string ProductCode { get; }

        string InformationText { get; }

        string InformationButtonText { get; }

        string OriginalPrice { get; }

        string NewPrice { get; }

        string RibbonImageName { get; }

        /// <summary>
        /// Both commands are settable, so product clicks and more-information clicks can be wired
        /// separately.
        /// </summary>
        IMvxAsyncCommand ProductClickCommand { get; set; }

        IMvxAsyncCommand MoreInformationClickCommand { get; set; }

        string PromotionEndsAt { get; }

        string CustomButtonText { get; }
    }
}
