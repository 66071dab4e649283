/*
 * Form input contract that adds one settable boolean selection to IFormInputListItem.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IBoolChoiceFormInputListItem : IFormInputListItem
    {
        bool IsSelected { get; set; }
    }
}
