/*
 * Builds NotificationService from four parts: a faked client that returns one mutable list, a real
 * BarrelCache in a temporary folder with a listener that records cache-update keys, the app's
 * AutoMapper configuration and a faked preferences cache. Three refreshes then show that an update
 * is announced only when the fetched content differs from what is cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using AutoMapper;
using MonkeyCache.SQLite;
using Torraria.Domain.Contracts;
using Torraria.Dto.PushNotifications;
using Torraria.Services;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Tests.Core;
using Xunit;

namespace Torraria.Tests.Services
{
    public class NotificationServiceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "notification-service-tests-" + Guid.NewGuid());

        public void Dispose() => Directory.Delete(_folder, true);

        // The notifications view rebuilds its list on every cache update by refreshing, so a refresh
        // that finds nothing new must not announce the list again.
        [Fact]
        public async Task RefreshAnnouncesTheListOnlyWhenItChanged()
        {
            // The fake returns this same list instance on each call, so changing served[0] changes
            // the next fetch.
            var served = new List<NotificationDto> { new NotificationDto { Id = Guid.NewGuid(), Title = "Welkom" } };
            var updates = new List<string>();
            var service = new NotificationService(
                Fake<INotificationClient>.Create(("GetNotifications", _ => served)),
                new BarrelCache(Barrel.Create(_folder), new Listener(updates)),
                new MapperConfiguration(MappingConfiguration.RegisterMappings).CreateMapper(),
                Fake<IPreferencesCache>.Create());

            await service.GetNotifications(refresh: true);
            await service.GetNotifications(refresh: true);
            served[0].IsRead = true;
            var changed = await service.GetNotifications(refresh: true);

            // The first refresh announces because nothing was cached, the identical second one
            // does not, and the third announces after IsRead changes: two entries.
            Assert.Equal(new[] { Config.NotificationsCacheKey, Config.NotificationsCacheKey }, updates);
            Assert.True(changed[0].IsRead);
        }

        private sealed class Listener : ICacheListenerService
        {
            private readonly List<string> _keys;

            public Listener(List<string> keys) => _keys = keys;

            /// <summary>
            /// Records every updated key in order, so duplicate announcements show up in the list.
            /// </summary>
            public void CacheUpdated(string key, object data = null) => _keys.Add(key);

            public void CacheWillUpdate(string key, object newData, object currentData) { }
        }
    }
}
