/*
 * A picker row holding its own Value, the currently SelectedValue, an IsSelected flag and a
 * get-only async command for selecting the value.
 */
using MvvmCross.Commands;

namespace Torraria.Core.ViewModels.ListItemModels.Contracts
{
    public interface IMultiValuePickerListItem : IListItem
    {
        string Value { get; set; }

        string SelectedValue { get; set; }

        bool IsSelected { get; set; }

        IMvxAsyncCommand ValueSelectedCommand { get; }
    }
}
