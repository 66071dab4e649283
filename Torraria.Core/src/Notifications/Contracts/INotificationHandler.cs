/*
 * Contract for a handler that reports its notification name and handles one update.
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
