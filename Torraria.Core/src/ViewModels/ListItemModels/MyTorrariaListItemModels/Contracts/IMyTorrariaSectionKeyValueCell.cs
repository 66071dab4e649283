/*
 * Key-value row contract with settable key and value strings and a settable async click command.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts
{
    public interface IMyTorrariaSectionKeyValueCell : IListItem
    {
        string Key { get; set; }
        string Value { get; set; }
        IMvxAsyncCommand ClickCommand { get; set; }

    }

}
