/*
 * A list item for a button with text, a busy flag, detail text and a settable async click command.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IButtonCell : IListItem
    {
        string ButtonText { get; set; }

        bool IsBusy { get; set; }

        IMvxAsyncCommand ButtonClickCommand { get; set;}

        string DetailText { get; set; }
    }
}
