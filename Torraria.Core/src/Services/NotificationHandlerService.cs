/*
 * Routes push notification updates to handlers chosen by notification type. It can also hold a
 * notification's data in the cache until the app has started. Handlers are registered once in the
 * constructor, keyed by their NotificationName. HandleCachedNotification replays each cached entry
 * as a clicked notification that arrived while the app was in the background, using the same
 * routing, and then drops the cache entry.
 */
using Torraria.Core.Notifications.Contracts;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Services.Caching;
using Torraria.Settings;
using System.Collections.Generic;

namespace Torraria.Core.Services
{
    internal class NotificationHandlerService : INotificationHandlerService
    {
        /// <summary>
        /// Static, so each construction replaces the one map shared by all instances.
        /// </summary>
        private static IDictionary<string, INotificationHandler> _notificationHandlerMap;
        private readonly ICache _cache;

        public NotificationHandlerService(
            ICache cache,
            IList<INotificationHandler> notificationHandlers)
        {
            _notificationHandlerMap = new Dictionary<string, INotificationHandler>();
            foreach(var notificationHandler in notificationHandlers)
            {
                // Dictionary.Add throws ArgumentException if two handlers report the same
                // NotificationName.
                _notificationHandlerMap.Add(notificationHandler.NotificationName, notificationHandler);
            }
            _cache = cache;
        }

        public void CacheNotificationForAfterAppStartup(IDictionary<string, string> data)
        {
            _cache.Insert(Config.HandleNotificationAfterStartupCacheKey, data);
        }

        public void HandleCachedNotification()
        {
            var (notificationFound, notificationUpdate) = _cache.TryGet<IDictionary<string, string>>(Config.HandleNotificationAfterStartupCacheKey);
            if (!notificationFound)
            {
                return;
            }

            // Each cached key/value pair is replayed as its own update, marked as clicked and not
            // in the foreground.
            foreach (var notification in notificationUpdate)
            {
                var pushNotificationUpdate = new PushNotificationUpdate(notification.Key, notification.Value, appIsInForeground: false, notificationClicked: true);
                HandleNotificationUpdate(pushNotificationUpdate);
            }
            // Removal comes only after every pair was handled, so an exception thrown by a handler
            // leaves the data in the cache.
            _cache.Remove(Config.HandleNotificationAfterStartupCacheKey);
        }

        public bool HandleNotificationUpdate(PushNotificationUpdate notificationUpdate)
        {
            // Types with no registered handler return false instead of throwing.
            if (_notificationHandlerMap.ContainsKey(notificationUpdate.NotificationType))
            {
                return _notificationHandlerMap[notificationUpdate.NotificationType].Handle(notificationUpdate);
            }
            return false;
        }
    }
}
