/*
 * Car row extending ICarListItem with one read-only async command for viewing a car report.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionCarCell : ICarListItem
    {
        IMvxAsyncCommand ViewCarReportCommand { get; }
    }
}
