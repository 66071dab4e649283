/*
 * Form input row that opens a picker through an asynchronous command and shows a hint and the name
 * of the selected item.
 */
using MvvmCross.Commands;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels
{
    public interface IPickerFormInputListItem : IFormInputListItem
    {
        string Hint { get; set; }

        string SelectedItemName { get; set; }

        IMvxAsyncCommand OpenPickerCommand { get; set; }
    }
}
