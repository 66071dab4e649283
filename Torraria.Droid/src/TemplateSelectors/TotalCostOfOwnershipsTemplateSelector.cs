/*
 * Every total cost of ownership item gets cell_totalcostofownership. The base passes that id back
 * unchanged as the layout to inflate.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class TotalCostOfOwnershipsTemplateSelector : TemplateSelector<ITotalCostOfOwnershipListItemModel>
    {
        protected override int SelectItemViewType(ITotalCostOfOwnershipListItemModel forItemObject)
        {
            return Resource.Layout.cell_totalcostofownership;
        }
    }
}
