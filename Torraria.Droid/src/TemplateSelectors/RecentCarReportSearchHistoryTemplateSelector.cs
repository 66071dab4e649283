/*
 * Chooses the saved car or view history layout for the recent report searches list. It also
 * defines TemplateSelector<T>, the base most selectors here extend. That base treats the view type
 * as the layout id and throws NotSupportedException for items a subclass leaves unhandled.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using System;

namespace Torraria.Droid.TemplateSelectors
{
    public class RecentCarReportSearchHistoryTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is ICarListItem)
                return Resource.Layout.cell_savedcar;
            if (forItemObject is ICarRecentHistoryViewHistoryListItem)
                return Resource.Layout.cell_viewhistory;

            return base.SelectItemViewType(forItemObject);
        }
    }
    /// <summary>
    /// T must be a class implementing IListItem. Subclasses return a layout id from
    /// SelectItemViewType and call the base only as their last fallback.
    /// </summary>
    public abstract class TemplateSelector<T> : MvxTemplateSelector<T>
        where T : class, IListItem
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }
        protected override int SelectItemViewType(T forItemObject)
        {
            // The message names the selector through ToString, by default its type name, not the
            // item's type.
            throw new NotSupportedException("TemplateSelector could not find a view for type: " + ToString());
        }
    }
}
