/*
 * Push notification services by number; None, 0, is the unset default.
 */
namespace Torraria.Dto.Subscriptions
{
    public enum NotificationPlatformDto
    {
        None = 0,
        Wns = 1,
        Apns = 2,
        Mpns = 3,
        Fcm = 4,
        Adm = 5,
        Baidu = 6
    }
}
