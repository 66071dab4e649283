/*
 * Maps every market valuation list item to the same row layout, whatever the item holds, so the
 * list has a single view type.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Droid.TemplateSelectors;


namespace Torraria.Droid.Features.MarketValuation.MarketValuations.TemplateSelectors
{
    public class MarketValuationsTemplateSelector : TemplateSelector<IMarketValuationListItemModel>
    {
        protected override int SelectItemViewType(IMarketValuationListItemModel forItemObject)
        {
            return Resource.Layout.list_item_market_valuation;
        }
    }
}
