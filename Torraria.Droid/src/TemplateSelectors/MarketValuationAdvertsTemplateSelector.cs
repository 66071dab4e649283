/*
 * Picks a row layout for each market valuation list item. Vehicle advert cells get the valuation
 * market cell, headers get the header layout, and any other item throws NotImplementedException.
 * Because the advert check runs first, an item implementing both interfaces gets the advert cell.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.MarketValuations;
using System;

namespace Torraria.Droid.TemplateSelectors
{
    public class MarketValuationAdvertsTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IMarketValuationVehicleAdvertCell)
            {
                return Resource.Layout.item_valuation_market_cell;
            }

            if (forItemObject is IHeaderListItem)
            {
                return Resource.Layout.item_header;
            }

            throw new NotImplementedException();
        }
    }
}
