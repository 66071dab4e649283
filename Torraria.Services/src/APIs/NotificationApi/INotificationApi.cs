/*
 * Refit contract for the user's notifications: listing them, deleting one, marking one as read, or
 * marking all as read.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.PushNotifications;
using Polly;
using Refit;

namespace Torraria.Services.APIs.NotificationApi
{
    public interface INotificationApi
    {
        /// <summary>
        /// Deletion is a PUT carrying the whole NotificationDto as the body, not a DELETE with an
        /// id.
        /// </summary>
        [Put("/DeleteNotification")]
        Task<ApiResponse<object>> DeleteNotification([AliasAs("code")] string deleteNotificationFunctionKey,
                                                         [Body] NotificationDto notification);

        [Get("/GetNotifications")]
        Task<List<NotificationDto>> GetNotifications([AliasAs("code")] string getNotificationsFunctionKey);

        /// <summary>
        /// Sends the NotificationDto whose read state is to be set, as the PUT body.
        /// </summary>
        [Put("/UpdateNotificationAsRead")]
        Task<ApiResponse<object>> UpdateNotificationAsRead([AliasAs("code")] string updateNotificationAsReadFunctionKey,
                                                               [Body] NotificationDto notification);

        /// <summary>
        /// Takes only the key and carries no notification, in contrast to the single-notification
        /// update above.
        /// </summary>
        [Put("/UpdateAllNotificationsAsRead")]
        Task<ApiResponse<object>> UpdateAllNotificationsAsRead([AliasAs("code")] string updateAllNotificationsAsReadFunctionKey);
    }
}
