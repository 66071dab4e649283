/*
 * Every item of type IMyCarCell gets the single cell_mycar layout, used as view type and layout
 * id.
 */
using Torraria.Core.ViewModels.ListItemModels.MyCarListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class MyCarTemplateSelector : TemplateSelector<IMyCarCell>
    {
        protected override int SelectItemViewType(IMyCarCell forItemObject)
        {
            return Resource.Layout.cell_mycar;
        }
    }
}
