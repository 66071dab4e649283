/*
 * Same as NotificationCell and adds no members; its own type and interface let this kind of
 * notification be told apart.
 */
using Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts;
using Torraria.Domain.Models.Notifications;

namespace Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels
{
    internal class ApkProfileNotificationCell : NotificationCell, IApkProfileNotificationCell
    {
        public ApkProfileNotificationCell(Notification notification) : base(notification)
        {
        }
    }
}
