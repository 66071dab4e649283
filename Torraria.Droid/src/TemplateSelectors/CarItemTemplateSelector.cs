/*
 * Gives every item the cell_car layout. That id is also the view type, which the base returns
 * unchanged as the layout.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Droid.TemplateSelectors
{
    public class CarItemTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            return Resource.Layout.cell_car;
        }
    }
}
