/*
 * Declares async calls to enable push notifications and to ask whether they are enabled.
 */
using System.Threading.Tasks;

namespace Torraria.Core.Services.Contracts
{
    public interface INotificationsCoreService
    {
        Task EnablePushNotifications();

        Task<bool> PushNotificationsEnabled();
    }
}
