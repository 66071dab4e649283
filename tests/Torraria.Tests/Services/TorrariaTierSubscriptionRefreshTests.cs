using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using MonkeyCache.SQLite;
using Torraria.Domain.Contracts;
using Torraria.Dto.Subscriptions;
using Torraria.Services;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Torraria.Tests.Core;
using Xunit;

namespace Torraria.Tests.Services
{
    public class TorrariaTierSubscriptionRefreshTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "subscription-refresh-tests-" + Guid.NewGuid());

        public void Dispose() => Directory.Delete(_folder, true);

        // My Torraria's Torraria+ section rebuilds on every subscription update by refreshing, so a
        // refresh that finds the same subscription must not announce it again.
        [Fact]
        public async Task RefreshAnnouncesTheSubscriptionOnlyWhenItChanged()
        {
            var served = new TorrariaTierSubscriptionDto { SubscriptionEndsDate = DateTime.UtcNow.AddDays(30) };
            var updates = new List<string>();
            var service = new TorrariaTierSubscriptionService(
                new BarrelCache(Barrel.Create(_folder), new Listener(updates)),
                Fake<ISubscriptionClient>.Create(("GetTorrariaTierSubscription", _ => served)),
                new MapperConfiguration(MappingConfiguration.RegisterMappings).CreateMapper(),
                Fake<ICustomReportCache>.Create(),
                Fake<IAppPlatform>.Create(),
                Fake<IAnalyticsService>.Create());

            await service.GetTorrariaTierSubscription(refresh: true);
            await service.GetTorrariaTierSubscription(refresh: true);
            served.SubscriptionEndsDate = served.SubscriptionEndsDate.Value.AddDays(365);
            var changed = await service.GetTorrariaTierSubscription(refresh: true);

            Assert.Equal(2, updates.Count(key => key == Config.TorrariaTierSubscriptionCacheKey));
            Assert.Equal(served.SubscriptionEndsDate, changed.SubscriptionEndsDate);
        }

        private sealed class Listener : ICacheListenerService
        {
            private readonly List<string> _keys;

            public Listener(List<string> keys) => _keys = keys;

            public void CacheUpdated(string key, object data = null) => _keys.Add(key);

            public void CacheWillUpdate(string key, object newData, object currentData) { }
        }
    }
}
