/*
 * Extends the car list item built from a Car with one extra member: the command that opens that
 * car's report, passed in by whoever builds the cell.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Domain.Models.CarReports;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels
{
    internal class MyTorrariaSectionCarCell : CarListItem, IMyTorrariaSectionCarCell
    {
        public MyTorrariaSectionCarCell(Car car, IMvxAsyncCommand viewCarReportCommand) : base(car)
        {
            ViewCarReportCommand = viewCarReportCommand;
        }

        public IMvxAsyncCommand ViewCarReportCommand { get; }
    }
}
