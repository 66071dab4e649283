/*
 * Wraps Xamarin.Essentials SecureStorage for string and bool values and reports writes and
 * removals to the cache listener service. Reads return empty text or false instead of throwing.
 * Bools are stored as the text true or false.
 */
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Torraria.Services.Caching
{
    public class SecureCache : ISecureCache
    {
        private readonly ICacheListenerService _cacheListenerService;

        public SecureCache(ICacheListenerService cacheListenerService)
        {
            _cacheListenerService = cacheListenerService;
        }

        public async Task<string> Get(string key)
        {
            try
            {
                return await SecureStorage.GetAsync(key).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public async Task<bool> GetBool(string key)
        {
            var value = await Get(key).ConfigureAwait(false);

            try
            {
                // bool.TryParse ignores case, so "True" reads as true. Anything it cannot parse,
                // including empty or null text, gives false.
                var hasRecivedParsedSuccessfully = bool.TryParse(value, out var hasRecivedResultFromPreferences);
                if (hasRecivedParsedSuccessfully)
                    return hasRecivedResultFromPreferences;
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        public async Task<bool> Insert(string key, string value)
        {
            try
            {
                // The old value is read first so listeners hear of the change, with both the old
                // and new values, before the write. Any exception, from storage or from a
                // listener, returns false.
                var currentValue = await Get(key).ConfigureAwait(false);
                _cacheListenerService.CacheWillUpdate(key, value, currentValue);
                await SecureStorage.SetAsync(key, value).ConfigureAwait(false);
                _cacheListenerService.CacheUpdated(key, value);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Task<bool> Insert(string key, bool value)
        {
            // Listeners receive this bool notice first, then a will-update notice and an updated
            // notice with the text value from the string Insert.
            _cacheListenerService.CacheUpdated(key, value);
            return Insert(key, value ? "true" : "false");
        }

        public void Remove(string key)
        {
            SecureStorage.Remove(key);
            _cacheListenerService.CacheUpdated(key);
        }
        public void RemoveAll()
        {
            SecureStorage.RemoveAll();
        }
    }
}
