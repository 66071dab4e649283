/*
 * Contract for listing the user's notifications and for marking one or all as read, deleting one,
 * or clearing the notification cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.Notifications;

namespace Torraria.Services.Services.Contracts
{
    public interface INotificationService : IUserDataCommandListener
    {
        Task<IList<Notification>> GetNotifications(bool refresh = false, bool failSilently = false);

        Task<bool> UpdateNotificationAsRead(Notification notification);

        Task<bool> DeleteNotification(Notification notification);

        Task<bool> UpdateAllNotificationsAsRead();

        /// <summary>
        /// Unlike the other members this one is synchronous, so callers cannot await it.
        /// </summary>
        void DeleteNotificationCache();
    }
}
