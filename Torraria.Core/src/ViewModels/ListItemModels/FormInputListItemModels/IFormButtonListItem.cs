/*
 * Row that shows a button with settable text and an asynchronous command.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IFormButtonListItem
    {
        string ButtonText { get; set; }

        IMvxAsyncCommand ButtonCommand { get; set; }
    }
}
