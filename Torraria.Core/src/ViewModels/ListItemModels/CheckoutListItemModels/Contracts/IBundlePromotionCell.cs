/*
 * A checkout list item for a bundle offer: a title, old and new prices, a popular-ribbon flag and
 * image, the product Guid, and an async purchase command.
 */
using System;
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.CheckoutListItemModels.Contracts
{
    public interface IBundlePromotionCell : IListItem
    {
        string Title { get; set; }

        /// <summary>
        /// Prices are strings rather than numbers, so they must already be formatted for display
        /// when they are set.
        /// </summary>
        string OldPrice { get; set; }

        string NewPrice { get; set; }    

        bool ShowPopularRibbon { get; set; }

        Guid ProductId { get; set; }

        IMvxAsyncCommand PurchaseProductCommand { get; set; }

        string PopularRibbonImage { get; set; }
    }
}
