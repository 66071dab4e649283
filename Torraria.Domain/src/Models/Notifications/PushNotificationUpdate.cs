namespace Torraria.Domain.Models.Notifications
{
    //! Struct for updating the push notification
    public struct PushNotificationUpdate
    {
        /// <summary>
        /// Immutable record of a received push: its type, raw JSON and how the user met it.
        /// </summary>
        public PushNotificationUpdate(string notificationType, string jsonPayload, bool appIsInForeground, bool notificationClicked)
        {
            NotificationType = notificationType;
            JsonPayload = jsonPayload;
            AppIsInForeground = appIsInForeground;
            NotificationClicked = notificationClicked;
        }

        //! Backed value for NotificationType
        public string NotificationType { get; }

        //! Backed value for JsonPayload
        public string JsonPayload { get; }

        //! Backed value for AppIsInForeground
        public bool AppIsInForeground { get; }

        //! Backed value for NotificationClicked
        public bool NotificationClicked { get; }
    }
}
