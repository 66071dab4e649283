/*
 * Internal contract for one push-notification handler: a name string plus a Handle method that
 * takes a PushNotificationUpdate and returns a bool.
 */
using Torraria.Domain.Models.Notifications;

namespace Torraria.Core.Notifications.Contracts
{
    internal interface INotificationHandler
    {
        string NotificationName { get; }

        bool Handle(PushNotificationUpdate notificationUpdate);
    }
}
