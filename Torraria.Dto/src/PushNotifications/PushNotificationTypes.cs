/*
 * Type strings that tag push notifications, from profile alerts and purchases of premium, TCO or
 * kilometer checks to general notifications and advertisements.
 */
namespace Torraria.Dto.PushNotifications
{
    public static class PushNotificationTypes
    {
        public const string ApkProfileNotification = "Apk_Profile_Notification";
        public const string Apk = "Apk";
        public const string PremiumPurchase = "Premium_Purchase";
        public const string TcoPurchase = "Tco_Purchase";
        public const string KilometerCheckPurchase = "Kilometer_Check_Purchase";
        public const string Notification = "Notification";
        public const string Advertisement = "Advertisement";
    }
}
