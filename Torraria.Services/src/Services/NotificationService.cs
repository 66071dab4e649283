using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Newtonsoft.Json;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Dto.PushNotifications;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    /// <summary>
    /// Serves the user's notifications from one cached list under Config.NotificationsCacheKey and
    /// keeps the number of unread ones under Config.NewNotificationsCountCacheKey for the badges.
    /// </summary>
    public class NotificationService : INotificationService, IUserDataCommandListener
    {
        private readonly INotificationClient _notificationClient;
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IPreferencesCache _preferencesCache;

        public NotificationService(INotificationClient notificationClient, ICache cache, IMapper mapper, IPreferencesCache preferencesCache)
        {
            _notificationClient = notificationClient;
            _cache = cache;
            _mapper = mapper;
            _preferencesCache = preferencesCache;
        }

        /// <summary>
        /// A failed fetch gives an empty list, which is not cached. A refresh stores (and so
        /// announces) the fetched list only when it differs from the cached one, so the list
        /// rebuild a cache update starts, which refreshes again, does not loop.
        /// </summary>
        public async Task<IList<Notification>> GetNotifications(bool refresh = false, bool failSilently = false)
        {
            List<NotificationDto> result;
            bool fetched = true;
            if (refresh)
            {
                result = await _notificationClient.GetNotifications(failSilently).ConfigureAwait(false);
                if (JsonConvert.SerializeObject(result) != JsonConvert.SerializeObject(_cache.TryGet<List<NotificationDto>>(Config.NotificationsCacheKey).Value))
                {
                    _cache.Insert(Config.NotificationsCacheKey, result, Config.HoursNotificationsCached);
                }
            }
            else
            {
                var getOrFetch = await _cache.GetOrFetch(Config.NotificationsCacheKey,
                    () => _notificationClient.GetNotifications(failSilently),
                    false,
                    Config.HoursNotificationsCached).ConfigureAwait(false);
                result = getOrFetch.Result;
                fetched = !getOrFetch.ReturnedFromCache;
            }

            var notifications = _mapper.Map<IList<Notification>>(result ?? new List<NotificationDto>());

            if (fetched)
            {
                _preferencesCache.Insert(Config.NewNotificationsCountCacheKey, notifications.Count(n => !n.IsRead));
            }

            return notifications;
        }

        public async Task<bool> UpdateNotificationAsRead(Notification notification)
        {
            var updated = await _notificationClient.UpdateNotificationAsRead(_mapper.Map<NotificationDto>(notification)).ConfigureAwait(false);

            return await RefreshIfUpdated(updated).ConfigureAwait(false);
        }

        public async Task<bool> DeleteNotification(Notification notification)
        {
            var deleted = await _notificationClient.DeleteNotification(_mapper.Map<NotificationDto>(notification)).ConfigureAwait(false);

            return await RefreshIfUpdated(deleted).ConfigureAwait(false);
        }

        public async Task<bool> UpdateAllNotificationsAsRead()
        {
            var updated = await _notificationClient.UpdateAllNotificationsAsRead().ConfigureAwait(false);

            return await RefreshIfUpdated(updated).ConfigureAwait(false);
        }

        public void DeleteNotificationCache()
        {
            _cache.Remove(Config.NotificationsCacheKey);
        }

        public Task InitializeData()
        {
            return GetNotifications(failSilently: true);
        }

        /// <summary>
        /// After a change on the backend the list is fetched again, so the cache and the unread
        /// count follow it.
        /// </summary>
        private async Task<bool> RefreshIfUpdated(bool updated)
        {
            if (updated)
            {
                await GetNotifications(refresh: true, failSilently: true).ConfigureAwait(false);
            }

            return updated;
        }
    }
}
