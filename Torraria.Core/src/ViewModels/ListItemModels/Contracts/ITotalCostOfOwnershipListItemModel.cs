/*
 * Read-only row contract keyed by a Guid, exposing display strings for plate, image, vehicle and
 * monthly costs. Its selection command is the only settable member.
 */
using System;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface ITotalCostOfOwnershipListItemModel : IListItem
    {
        Guid Id { get; }
        string LicensePlateNumber { get; }
        string ImageUrl { get; }
        string MakeAndModel { get; }
        string MonthlyCostsLabel { get; }
        string MonthlyCosts { get; }
        IMvxAsyncCommand SelectedCommand { get; set; }
    }
}
