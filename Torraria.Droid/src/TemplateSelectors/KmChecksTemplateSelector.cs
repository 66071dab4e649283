/*
 * Every kilometer check item gets cell_kilometercheck. The base passes that id back as the layout,
 * and its throwing fallback is never used.
 */
using Torraria.Droid.Views;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class KmChecksTemplateSelector : TemplateSelector<IKilometerCheckListItemModel>
    {
        protected override int SelectItemViewType(IKilometerCheckListItemModel forItemObject)
        {
            return Resource.Layout.cell_kilometercheck;
        }
    }
}
