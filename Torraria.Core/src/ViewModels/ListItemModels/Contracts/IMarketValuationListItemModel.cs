/*
 * A list item for one market valuation: an id, the UTC request date, a plate number, two int
 * figures, a best selling price held as a string, and a settable selection command. The label,
 * image URL and make-and-model text are get-only.
 */
using System;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IMarketValuationListItemModel : IListItem
    {
        Guid Id { get; set; }

        DateTime DateRequestedUtc { get; set; }

        string LicensePlateNumber { get; set; }

        /// <summary>
        /// AggressiveSellingPrice is an int while BestSellingPrice is a string, so only the second
        /// can hold preformatted text.
        /// </summary>
        int AggressiveSellingPrice { get; set; }

        string BestSellingPrice { get; set; }

        string BestSellingPriceLabel { get; }

        int ExternalTurnoverRate { get; set; }

        IMvxAsyncCommand SelectedCommand { get; set; }

        string ImageUrl { get; }

        string MakeAndModel { get; }
    }
}
