/*
 * Toggle row contract with read-only text and on and off labels, a settable Selected flag, and an
 * async command that takes a bool.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionCheckCell : IListItem
    {
        string Text { get; }
        string OnText { get; }
        string OffText { get; }
        bool Selected { get; set; }
        IMvxAsyncCommand<bool> SelectedCommand { get; }
    }
}
