/*
 * Runs BarrelCache over a real MonkeyCache SQLite barrel in a temporary folder for each test, with
 * a fetch delegate that numbers its calls. The number in each result shows which fetch produced
 * it. Dispose deletes the folder.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using MonkeyCache.SQLite;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using Xunit;

namespace Torraria.Tests.Services
{
    public class BarrelCacheTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so the Guid gives every test its own barrel
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "barrel-cache-tests-" + Guid.NewGuid());
        private readonly ICache _cache;
        private int _fetches;

        public BarrelCacheTests()
        {
            _cache = new BarrelCache(Barrel.Create(_folder), new NoListener());
        }

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>
        /// Pre-increment makes the first fetch return "value1".
        /// </summary>
        private Task<string> Fetch() => Task.FromResult("value" + ++_fetches);

        [Fact]
        public async Task ServesCachedValueUntilRefreshOrExpiry()
        {
            await _cache.GetOrFetch("report", Fetch, hoursCached: 1);
            var cached = await _cache.GetOrFetch("report", Fetch, hoursCached: 1);
            // Trace: the first call fetches value1 and the second is served from the cache;
            // refresh forces value2 stored for zero hours, so after the 20 ms delay the next call
            // finds it expired and fetches value3.
            var refreshed = await _cache.GetOrFetch("report", Fetch, refresh: true, hoursCached: 0);
            await Task.Delay(20);
            var afterExpiry = await _cache.GetOrFetch("report", Fetch);

            Assert.True(cached.ReturnedFromCache);
            Assert.Equal("value1", cached.Result);
            Assert.Equal("value2", refreshed.Result);
            Assert.False(afterExpiry.ReturnedFromCache);
            Assert.Equal("value3", afterExpiry.Result);
        }

        [Fact]
        public async Task NullFetchIsNotStored()
        {
            // A fetch that returns null must not create a cache entry.
            await _cache.GetOrFetch("orders", () => Task.FromResult<string>(null));

            Assert.False(_cache.IsValidCache("orders"));
        }

        [Fact]
        public void RemoveAllKeepsDoNotDeleteKeysUnlessForced()
        {
            _cache.Insert("products", "list");
            // This key survives a plain RemoveAll and is removed only when forceDeleteAll is true.
            _cache.Insert(Config.AppStoreOrderPaidCacheKey, "paid");

            _cache.RemoveAll();
            Assert.False(_cache.IsValidCache("products"));
            Assert.True(_cache.IsValidCache(Config.AppStoreOrderPaidCacheKey));

            _cache.RemoveAll(forceDeleteAll: true);
            Assert.False(_cache.IsValidCache(Config.AppStoreOrderPaidCacheKey));
        }

        private sealed class NoListener : ICacheListenerService
        {
            public void CacheUpdated(string key, object data = null) { }

            public void CacheWillUpdate(string key, object newData, object currentData) { }
        }
    }
}
