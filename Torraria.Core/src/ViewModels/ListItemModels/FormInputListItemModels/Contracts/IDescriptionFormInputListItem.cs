/*
 * List row contract with one settable description. It extends IListItem, not IFormInputListItem.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts
{
    public interface IDescriptionFormInputListItem : IListItem
    {
        string Description { get; set; }
    }
}
