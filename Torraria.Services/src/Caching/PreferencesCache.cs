/*
 * Wraps Xamarin.Essentials Preferences as a typed key-value store. The getters catch any exception
 * and return a fallback such as empty text, false, 0, null or default, and objects round-trip as
 * JSON text. Every Insert and Remove reports the change to the cache listener service, except the
 * string and object overloads when updateListeners is false. RemoveAll clears every key without
 * reporting.
 */
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using Newtonsoft.Json;
using System;
using Xamarin.Essentials;

namespace Torraria.Services.Caching
{
    public class PreferencesCache : IPreferencesCache
    {
        private readonly ICacheListenerService _cacheListenerService;

        public PreferencesCache(ICacheListenerService cacheListenerService)
        {
            _cacheListenerService = cacheListenerService;
        }

        public string Get(string key)
        {
            // A missing key gives an empty string, not null.
            return Preferences.Get(key, string.Empty);
        }

        /// <summary>
        /// Objects are stored as JSON text; a missing key or unreadable text gives the default.
        /// </summary>
        public TObject Get<TObject>(string key)
        {
            try
            {
                var json = Preferences.Get(key, string.Empty);

                return string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<TObject>(json);
            }
            catch (Exception)
            {
                return default;
            }
        }

        public bool GetBool(string key)
        {
            try
            {
                return Preferences.Get(key, false);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A missing key gives defaultDateTime, which may be null, but an exception gives
        /// DateTime.MinValue rather than null. A present key is read with defaultDateTime, or
        /// DateTime.MinValue, as the fallback.
        /// </summary>
        public DateTime? GetDateTime(string key, DateTime? defaultDateTime = default)
        {
            try
            {
                if (!Preferences.ContainsKey(key))
                    return defaultDateTime;

                return Preferences.Get(key, defaultDateTime ?? default);
            }
            catch (Exception)
            {
                return default(DateTime);
            }
        }

        public int GetInt(string key)
        {
            try
            {
                return Preferences.Get(key, 0);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public long GetLong(string key)
        {
            try
            {
                return Preferences.Get(key, 0L);
            }
            catch (Exception)
            {
                return 0L;
            }
        }

        public Guid? GetGuid(string key)
        {
            try
            {
                var guidValue = Preferences.Get(key, string.Empty);

                if (string.IsNullOrEmpty(guidValue))
                    return null;

                // TryParse leaves Guid.Empty when it fails, so unreadable text such as "abc"
                // yields Guid.Empty, not null. Only an empty or missing value gives null.
                _ = Guid.TryParse(guidValue, out var parkingSummaryId);
                return parkingSummaryId;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// With updateListeners false, the text is stored without notifying listeners.
        /// </summary>
        public void Insert(string key, string value, bool updateListeners = true)
        {
            Preferences.Set(key, value);
            if (updateListeners)
                _cacheListenerService.CacheUpdated(key, value);
        }

        public void Insert(string key, bool value)
        {
            Preferences.Set(key, value);
            _cacheListenerService.CacheUpdated(key, value);
        }

        public void Insert(string key, int value)
        {
            Preferences.Set(key, value);
            _cacheListenerService.CacheUpdated(key, value);
        }

        public void Insert(string key, long value)
        {
            Preferences.Set(key, value);
            _cacheListenerService.CacheUpdated(key, value);
        }

        public void Insert(string key, DateTime value)
        {
            Preferences.Set(key, value);
            _cacheListenerService.CacheUpdated(key, value);
        }

        public void Insert(string key, Guid value)
        {
            // Stored as text so GetGuid can read it back; listeners still receive the Guid itself.
            Preferences.Set(key, value.ToString());
            _cacheListenerService.CacheUpdated(key, value);
        }

        /// <summary>
        /// Serialized to JSON for Get&lt;TObject&gt;; listeners receive the original object, not
        /// the JSON.
        /// </summary>
        public void Insert(string key, object value, bool updateListeners = true)
        {
            Preferences.Set(key, JsonConvert.SerializeObject(value));
            if (updateListeners)
                _cacheListenerService.CacheUpdated(key, value);
        }

        public void Remove(string key)
        {
            Preferences.Remove(key);
            // Listeners are called with the key alone.
            _cacheListenerService.CacheUpdated(key);
        }

        public bool HasKey(string key)
        {
            return Preferences.ContainsKey(key);
        }

        /// <summary>
        /// Unlike Remove, clears every key without calling the listener service.
        /// </summary>
        public void RemoveAll()
        {
            Preferences.Clear();
        }
    }
}
