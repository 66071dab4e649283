/*
 * Every car list cell gets cell_carlist. Because the type parameter is
 * IMyTorrariaSectionCarListCell, the base's throwing fallback is never reached.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class CarListItemTemplateSelector : TemplateSelector<IMyTorrariaSectionCarListCell>
    {
        protected override int SelectItemViewType(IMyTorrariaSectionCarListCell forItemObject)
        {
            return Resource.Layout.cell_carlist;
        }
    }
}
