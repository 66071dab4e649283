/*
 * Reads and changes push notifications through the notification API: listing, deleting, marking
 * one as read and marking all as read. The list read returns DTOs. The three write calls reduce
 * the HTTP response to a bool, which is false on a null response or a non-success status. Each
 * endpoint uses its own function key from Config.
 */
using Torraria.Domain.Contracts;
using Torraria.Dto.PushNotifications;
using Torraria.Services.APIs.NotificationApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xablu.WebApiClient.Enums;
using Xablu.WebApiClient.Exceptions;
using Torraria.Services.Services.Contracts;
using Refit;

namespace Torraria.Services.Clients
{
    internal class NotificationClient : ApiClient<INotificationApi>, INotificationClient
    {
        public NotificationClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        public async Task<bool> DeleteNotification(NotificationDto notification)
        {
            // Deletion reports true only when a response arrived and its status code is a success.
            var response = await Call(api => api.DeleteNotification(Config.DeleteNotificationFunctionKey, notification)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }

        /// <summary>
        /// failSilently defaults to false, which gives Priority.UserInitiated; passing true
        /// switches to Priority.Speculative. Both 3 and 10 are passed to Call.
        /// </summary>
        public Task<List<NotificationDto>> GetNotifications(bool failSilently = false)
        {
            return Call(api => api.GetNotifications(Config.GetNotificationsFunctionKey),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated
            );
        }

        public async Task<bool> UpdateNotificationAsRead(NotificationDto notification)
        {
            // Marks a single notification as read. The notification DTO is passed to the API as
            // given, with Call's default settings.
            var response = await Call(api => api.UpdateNotificationAsRead(Config.UpdateNotificationAsReadFunctionKey, notification)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }

        public async Task<bool> UpdateAllNotificationsAsRead()
        {
            // Takes no notification argument, and the API call carries only the function key, so
            // which notifications are affected is not chosen by this client.
            var response = await Call(api => api.UpdateAllNotificationsAsRead(Config.UpdateAllNotificationsAsReadFunctionKey)).ConfigureAwait(false);
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
