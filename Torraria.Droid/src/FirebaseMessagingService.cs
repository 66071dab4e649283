/*
 * Receives Firebase Cloud Messaging events on Android. For each incoming message it makes sure
 * MvvmCross is set up and hands every data entry to the resolved notification handler. When the
 * app is in the background and the data holds an android_notification JSON payload, it also posts
 * a system notification whose tap opens MainActivity with the full data. Each new token is
 * registered with the Azure notification hub service on a background task. AndroidNotification
 * describes the shape of that JSON payload.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using Firebase.Messaging;
using MvvmCross;
using MvvmCross.Platforms.Android.Core;
using Newtonsoft.Json;
using Plugin.CurrentActivity;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Dto.Subscriptions;
using Torraria.Droid.Activities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Droid
{
    /// <summary>
    /// Preserve keeps every member from being stripped by the linker, because the Android runtime
    /// reaches this service only through the manifest entries that the Service and IntentFilter
    /// attributes generate.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class FirebaseMessagingService : Firebase.Messaging.FirebaseMessagingService
    {
        private const string TAG = "MyFirebaseMsgService";

        public override void OnMessageReceived(RemoteMessage message)
        {
            try
            {
                Android.Util.Log.Debug(TAG, "From: " + message.From);

                // A message can arrive with no UI running, so the MvvmCross setup is ensured
                // before any service is resolved from the container.
                MvxAndroidSetupSingleton.EnsureSingletonAvailable(CrossCurrentActivity.Current.Activity).EnsureInitialized();

                // The foreground flag is read once and used both for every update and for the
                // choice to post a system notification.
                var isInForeground = MainApplication.IsInForeground();

                // If no handler is registered, the data entries are skipped, but the system
                // notification below can still be posted.
                if (Mvx.IoCProvider.TryResolve<INotificationHandlerService>(out var notificationHandlerService))
                {
                    foreach (var data in message?.Data)
                    {
                        // Each key-value pair becomes its own update, marked as not clicked
                        // because this path handles delivery rather than a tap.
                        var update = new PushNotificationUpdate(data.Key, data.Value, isInForeground, notificationClicked: false);
                        notificationHandlerService.HandleNotificationUpdate(update);
                    }
                }

                // In the foreground no system notification is posted, so the handler updates above
                // are the only effect.
                if (!isInForeground && message?.Data?.ContainsKey(AndroidNotification.Name) == true)
                {
                    // The entry's value is a JSON string with title, body and badge fields.
                    // Malformed JSON throws, and the catch below handles it.
                    var notification = JsonConvert.DeserializeObject<AndroidNotification>(message.Data[AndroidNotification.Name]);

                    // The whole data map is copied and passed along so that it travels with the
                    // notification's intent to MainActivity.
                    SendNotification(notification.Title, notification.Body, Resource.Drawable.ic_info, new Dictionary<string, string>(message.Data));
                }
            }
            catch (Exception e)
            {
                // Every failure in this method is swallowed after an optional report to analytics,
                // so a bad message does not escape the service.
                if (Mvx.IoCProvider.TryResolve<IAnalyticsService>(out var analyticsService))
                    analyticsService.TrackException(e);
            }
        }

        // Builds and shows one system notification whose tap opens MainActivity.
        void SendNotification(string title, string body, int icon = Resource.Drawable.ic_info, Dictionary<string, string> notificationData = null)
        {
            Intent intent = new Intent(Application.Context, typeof(MainActivity));
            // ClearTop closes any activities that sit above an existing MainActivity in the task.
            intent.AddFlags(ActivityFlags.ClearTop);
            if (notificationData != null)
            {
                var json = JsonConvert.SerializeObject(notificationData);
                // The data travels as a single JSON string under the NotificationData extra.
                intent.PutExtra("NotificationData", json);
            }

            // With OneShot, the pending intent can be sent only once.
            var pendingIntent = PendingIntent.GetActivity(Application.Context, 0, intent, PendingIntentFlags.OneShot);

            // "Torraria" is the channel id. On Android 8 and later, a notification appears only if
            // a channel with this id exists.
            var notificationBuilder = new NotificationCompat.Builder(Application.Context, "Torraria")
                .SetContentTitle(title)
                .SetSmallIcon(icon)
                .SetContentText(body)
                .SetAutoCancel(true)
                .SetShowWhen(false)
                .SetContentIntent(pendingIntent);

            var notificationManager = NotificationManager.FromContext(Application.Context);

            // The notification id is fixed at 0, so each new notification replaces the previous
            // one instead of adding another.
            notificationManager.Notify(0, notificationBuilder.Build());
        }

        // Called when Firebase issues or refreshes this device's token, and every token it gets is
        // registered again.
        public override void OnNewToken(string token)
        {
            Android.Util.Log.Debug(TAG, "FCM token: " + token);
            SendRegistrationToServer(token);
        }

        void SendRegistrationToServer(string token)
        {
            // The setup is ensured here as well, so that the container can be resolved from this
            // entry point too.
            MvxAndroidSetupSingleton.EnsureSingletonAvailable(CrossCurrentActivity.Current.Activity).EnsureInitialized();

            // The request marks the token as an FCM push channel for the hub registration.
            var registrationRequest = new AzureNotificationHubRegistrationRequestDto
            {
                PushChannel = token,
                NotificationPlatform = NotificationPlatformDto.Fcm
            };

            // Registration runs on the thread pool without being awaited, so OnNewToken returns at
            // once. Any exception stays inside that task, and nothing retries.
            Task.Run(async () =>
            {
                // If the hub service is not registered, the token is simply not sent.
                Mvx.IoCProvider.TryResolve<IAzureNotificationHubService>(out var service);

                if (service != null)
                    await service.RegisterDevice(registrationRequest);
            });
        }
    }

    /// <summary>
    /// Shape of the JSON payload carried under the android_notification data key. The properties
    /// map to lowercase JSON field names.
    /// </summary>
    public class AndroidNotification
    {
        /// <summary>
        /// The data key under which OnMessageReceived looks up the payload.
        /// </summary>
        public static string Name => "android_notification";

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("body")]
        public string Body { get; set; }

        [JsonProperty("badge")]
        public int Badge { get; set; }
    }
}
