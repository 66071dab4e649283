/*
 * Picks cells for the add-to-list screen. Existing lists get cell_addcartolist and the create-list
 * entry gets cell_createaddlist. Any other item goes to the base, which throws
 * NotSupportedException.
 */
using Torraria.Core.ViewModels.ListItemModels.AddToListListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class AddCarToListTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IAddToListListItemModel)
            {
                return Resource.Layout.cell_addcartolist;
            }
            if (forItemObject is ICreateListListItem)
            {
                return Resource.Layout.cell_createaddlist;
            }
            return base.SelectItemViewType(forItemObject);
        }
    }
}
