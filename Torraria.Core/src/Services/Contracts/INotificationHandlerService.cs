/*
 * Declares a push-notification dispatcher. An update can be handled right away, with a bool
 * result. Alternatively, raw string data can be cached with CacheNotificationForAfterAppStartup
 * and processed later by HandleCachedNotification.
 */
using System.Collections.Generic;
using Torraria.Domain.Models.Notifications;

namespace Torraria.Core.Services.Contracts
{
    public interface INotificationHandlerService
    {
        bool HandleNotificationUpdate(PushNotificationUpdate notificationUpdate);

        void CacheNotificationForAfterAppStartup(IDictionary<string, string> data);

        void HandleCachedNotification();
    }
}
