/*
 * Button row contract with a settable caption and async command. It extends no other interface.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IFormButtonListItem
    {
        string ButtonText { get; set; }
        IMvxAsyncCommand ButtonCommand { get; set; }
    }
}
