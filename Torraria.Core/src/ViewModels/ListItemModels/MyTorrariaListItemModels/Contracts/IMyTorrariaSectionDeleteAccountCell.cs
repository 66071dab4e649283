/*
 * Delete-account row contract with settable title, message and button text, and a read-only async
 * delete command.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionDeleteAccountCell : IListItem
    {
        string Title { get; set; }
        string Message { get; set; }
        string ButtonText { get; set; }
        IMvxAsyncCommand DeleteAccountCommand { get; }
    }
}
