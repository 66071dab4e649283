/*
 * Gives every notification the cell_notification layout. The class derives straight from
 * MvxTemplateSelector, so it repeats the view-type-as-layout pass-through itself and has no
 * throwing fallback.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class NotificationsTemplateSelector : MvxTemplateSelector<INotificationCell>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }
        protected override int SelectItemViewType(INotificationCell forItemObject)
        {
            return Resource.Layout.cell_notification;
        }
    }
}
