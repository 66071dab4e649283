/*
 * Parking history row keyed by a read-only Guid named ID. It has read-only date, time range,
 * address and cost strings, a settable plate and a receipt command.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionParkingHistoryCell : IListItem
    {
        Guid ID { get; }
        IMvxAsyncCommand ViewParkingReceiptCommand { get; }
        string Date { get; }
        string StartToEndTime { get; }
        string Address { get; }
        string TotalCost { get; }
        string LicensePlateNumber { get; set; }
    }
}
