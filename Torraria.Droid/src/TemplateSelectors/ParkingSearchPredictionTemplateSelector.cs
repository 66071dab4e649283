/*
 * Gives each parking search prediction the same prediction row layout, so the predictions list has
 * a single view type for every entry.
 */
using Torraria.Core.ViewModels.ListItemModels.ParkingListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class ParkingSearchPredictionTemplateSelector : TemplateSelector<IParkingSearchPredictionListItem>
    {
        protected override int SelectItemViewType(IParkingSearchPredictionListItem forItemObject)
        {
            return Resource.Layout.item_parking_search_prediction;
        }
    }
}
