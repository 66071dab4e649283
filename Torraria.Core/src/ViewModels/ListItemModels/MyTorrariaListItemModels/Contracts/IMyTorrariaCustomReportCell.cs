/*
 * Custom report row keyed by a read-only Guid, with a title, a default label, a settable
 * IsDefaultReport flag and a view command.
 */
using System;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaCustomReportCell : IListItem
    {
        Guid Id { get; }
        string Title { get; }
        IMvxAsyncCommand ViewCustomReportCommand { get; }
        string DefaultLabel { get; }
        bool IsDefaultReport { get; set; }
    }
}
