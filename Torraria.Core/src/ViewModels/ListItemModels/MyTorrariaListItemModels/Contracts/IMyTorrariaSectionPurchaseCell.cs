/*
 * Purchase row that combines IPurchaseListItem with a read-only async command for viewing a car
 * report.
 */
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionPurchaseCell : IListItem, IPurchaseListItem
    {
        IMvxAsyncCommand ViewCarReportCommand { get; }
    }
}
