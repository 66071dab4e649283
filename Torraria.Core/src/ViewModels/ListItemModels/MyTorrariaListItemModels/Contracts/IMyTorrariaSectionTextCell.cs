/*
 * Text row contract with settable text and a settable async click command.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionTextCell : IListItem
    {
        string Text { get; set; }
        IMvxAsyncCommand ClickCommand { get; set; }
    }
}
