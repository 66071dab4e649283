/*
 * Maps every parking history cell view model to the single parking history item layout, so the
 * list uses one view type.
 */
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class ParkingHistoryItemTemplateSelector : TemplateSelector<IMyTorrariaSectionParkingHistoryCell>
    {
        protected override int SelectItemViewType(IMyTorrariaSectionParkingHistoryCell forItemObject)
        {
            return Resource.Layout.item_parking_history;
        }
    }
}
