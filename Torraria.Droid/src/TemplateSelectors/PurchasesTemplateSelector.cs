/*
 * Every purchase item gets cell_purchase, which the base returns unchanged as the layout id.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    public class PurchasesTemplateSelector : TemplateSelector<IPurchaseListItem>
    {
        protected override int SelectItemViewType(IPurchaseListItem forItemObject)
        {
            return Resource.Layout.cell_purchase;
        }
    }
}
