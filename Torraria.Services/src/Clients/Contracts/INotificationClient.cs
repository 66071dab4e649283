/*
 * Declares notification calls for fetching the list, marking one or all as read, and deleting one,
 * where each change returns only a bool.
 */
using Torraria.Dto.PushNotifications;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface INotificationClient
    {
        Task<List<NotificationDto>> GetNotifications(bool failSilently = false);

        Task<bool> UpdateNotificationAsRead(NotificationDto notification);

        Task<bool> UpdateAllNotificationsAsRead();

        Task<bool> DeleteNotification(NotificationDto notification);
    }
}
