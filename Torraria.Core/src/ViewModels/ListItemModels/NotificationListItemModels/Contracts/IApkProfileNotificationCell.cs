namespace Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts
{
    /// <summary>
    /// Notification row about an APK profile.
    /// </summary>
    public interface IApkProfileNotificationCell : INotificationCell
    {
    }
}
