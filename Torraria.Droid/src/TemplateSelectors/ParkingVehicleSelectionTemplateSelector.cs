/*
 * Every list item in the parking vehicle selection list gets the parking vehicle cell layout,
 * whatever its type.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class ParkingVehicleSelectionTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            return Resource.Layout.item_parking_vehicle_cell;
        }
    }
}
