/*
 * Base for push notification handlers. Handle deserializes the payload first, and subclasses store
 * it in DeserializeJson for their callbacks to read. Handle then queues either the click or the
 * receive callback on the main thread.
 */
using Torraria.Core.Notifications.Contracts;
using Torraria.Domain.Models.Notifications;
using MvvmCross.Base;
using System.Threading.Tasks;

namespace Torraria.Core.Notifications
{
    internal abstract class NotificationHandler : INotificationHandler
    {
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;

        public abstract string NotificationName { get; }

        protected abstract void DeserializeJson(string json);

        protected abstract Task NotificationReceived(bool appInForeground);

        protected abstract Task NotificationClicked();

        public NotificationHandler(IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher)
        {
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
        }

        public bool Handle(PushNotificationUpdate notificationUpdate)
        {
            DeserializeJson(notificationUpdate.JsonPayload);
            // The dispatcher task is not awaited, so Handle returns true before the callback has
            // run or finished. A click takes precedence, and only the receive path gets the
            // foreground flag.
            _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {
                if (notificationUpdate.NotificationClicked)
                {
                    await NotificationClicked();
                }
                else
                {
                    await NotificationReceived(notificationUpdate.AppIsInForeground);
                }
            });

            return true;
        }
    }
}
