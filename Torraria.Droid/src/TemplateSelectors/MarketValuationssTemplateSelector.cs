/*
 * Gives every market valuation list item the same cell layout, whatever the item holds, so the
 * list has one view type.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class MarketValuationssTemplateSelector : TemplateSelector<IMarketValuationListItemModel>
    {
        protected override int SelectItemViewType(IMarketValuationListItemModel forItemObject)
        {
            return Resource.Layout.item_market_valuation_cell;
        }
    }
}
