using Torraria.Domain;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MonkeyCache;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Torraria.Services.Caching
{
    /// <summary>
    /// Cache over an IBarrel that also tells the cache listener about every insert and removal
    /// while the listener is enabled.
    /// </summary>
    public class BarrelCache : ICache
    {
        /// <summary>
        /// Static, so all BarrelCache instances share one semaphore per key and serialise
        /// GetOrFetch on the same key. Entries are never removed, so the map grows with every
        /// distinct key.
        /// </summary>
        static readonly ConcurrentDictionary<string, SemaphoreSlim> Semaphores = new ConcurrentDictionary<string, SemaphoreSlim>();

        private readonly IBarrel _barrel;
        // Make sure to use the same Instance of the ICacheListenerService in the whole application. (cross platform as well)
        private readonly ICacheListenerService _cacheListenerService;
        private bool _cacheListenerDisabled = false;

        public BarrelCache(IBarrel barrel, ICacheListenerService cacheListenerService)
        {
            _barrel = barrel;
            _cacheListenerService = cacheListenerService;
        }

        private SemaphoreSlim GetSemaphore(string key)
        {
            try
            {
                if (!Semaphores.ContainsKey(key))
                {
                    // First try to get the value from the dictionary, if it's not yet in, add it to the dictionary.
                    Semaphores.GetOrAdd(key, new SemaphoreSlim(1, 1));
                }

                return Semaphores[key];
            }
            catch (Exception)
            {
                // By default, the return of the semaphore is not limited,
                // so we will never block user from tapping and refreshing unnecessary.
                // Normally this will never throw an exception anyway,
                // but just to make 100% sure one way or another,
                // we'll return a new semaphore that does allow updates.
                return new SemaphoreSlim(1, 1);
            }
        }

        /// <summary>
        /// Only one GetOrFetch per key runs at a time. Callers waiting on the same key see the
        /// value the first caller stored and do not fetch it again.
        /// </summary>
        public async Task<GetOrFetchResponse<TResult>> GetOrFetch<TResult>(string key, Func<Task<TResult>> fetchExpression, bool refresh = false, int? hoursCached = null)
        {
            // Make sure we are only start checking if the data is already cached after the previous request is done
            // It's a very common issue when the same calls are made while items are being initialized.
            // For instance, if we have multiple items on our screen that each need to get the same data.
            var semaphore = GetSemaphore(key);
            await semaphore.WaitAsync().ConfigureAwait(false);

            try
            {
                // As a variable is declared in an if statement, we can't use the ternary operator,
                // because then variables declared in the if statement are out of scope.
                if (!refresh && IsValidCache(key))
                {
                    var (exists, cachedValue) = TryGet<TResult>(key);
                    if (exists)
                    {
                        return new GetOrFetchResponse<TResult>(true, cachedValue);
                    }
                }

                // Reached on refresh, on missing or expired data, or when stored data could not be
                // read back.
                var newValue = await fetchExpression().ConfigureAwait(false);

                // A null fetch result is returned to the caller but not stored, so the next call
                // fetches again.
                Insert(key, newValue, hoursCached);

                return new GetOrFetchResponse<TResult>(false, newValue);
            }
            finally
            {
                // Once the get or fetch is completed we can release it for another request.
                semaphore.Release();
            }
        }

        /// <summary>
        /// Same locking and cache check as GetOrFetch; only a successful fetch is stored.
        /// </summary>
        public async Task<Result<TResult>> GetOrFetchResult<TResult>(string key, Func<Task<Result<TResult>>> fetchExpression, bool refresh = false, int? hoursCached = null)
        {
            var semaphore = GetSemaphore(key);
            await semaphore.WaitAsync().ConfigureAwait(false);

            try
            {
                if (!refresh && IsValidCache(key))
                {
                    var cachedResult = TryGetResult<TResult>(key);
                    if (cachedResult.Success)
                    {
                        return cachedResult;
                    }
                }

                var newResult = await fetchExpression().ConfigureAwait(false);

                if (newResult.Success)
                {
                    Insert(key, newResult.Value, hoursCached);
                }

                return newResult;
            }
            finally
            {
                semaphore.Release();
            }
        }

        public void Insert<TValue>(string key, TValue data, int? hoursCached = null)
        {
            if (data == null)
            {
                // If we try to insert null data in the cache, just return.
                return;
            }

            // With no hoursCached given, the entry expires after Config.DefaultHoursCached; for
            // example 24 gives one day.
            _barrel.Add(key, data: data, expireIn: TimeSpan.FromHours(hoursCached ?? Config.DefaultHoursCached));
            UpdateCacheKey(key, data);
        }

        /// <summary>
        /// Returns false and the type's default value when the key is missing or its stored data
        /// can't be read as TResult. In that case the entry is also deleted.
        /// </summary>
        public (bool IsValid, TResult Value) TryGet<TResult>(string key)
        {
            var exists = _barrel.Exists(key: key);

            if (exists)
            {
                try
                {
                    var cachedValues = _barrel.Get<TResult>(key: key);
                    return (true, cachedValues);
                }
                catch (Exception) // Model changed, forgot to clear cache
                {
                    // This removal does not notify the cache listener.
                    _barrel.Empty(key);
                }
            }

            return (false, default);
        }

        public Result<TResult> TryGetResult<TResult>(string key)
        {
            var (exists, value) = TryGet<TResult>(key);

            return exists ? Result.Ok(value) : Result.Fail<TResult>($"No cached value for key: {key}");
        }

        /// <summary>
        /// The key must exist and not be expired; an ArgumentException from the barrel counts as
        /// not valid.
        /// </summary>
        public bool IsValidCache(string key)
        {
            try
            {
                // When there is no valid cache, and we try to get the cache, it throws an exception
                // System.ArgumentException: key
                return _barrel.Exists(key) && !_barrel.IsExpired(key);
            }
            catch (ArgumentException)
            {
                // When there is an exception while getting the cached value, that means the cache is not valid.
                return false;
            }
        }

        public void Remove(string key)
        {
            _barrel.Empty(key);
            UpdateCacheKey(key, null);
        }

        public void RemoveAllContaining(string text)
        {
            // Only Active (unexpired) keys are matched, and the match is a plain substring test,
            // so "AB" also removes keys containing "XABY".
            var toBeRemoved = _barrel.GetKeys(CacheState.Active)?.Where(k => k.Contains(text))?.ToArray();

            if (toBeRemoved is null || !toBeRemoved.Any())
            {
                return;
            }

            _barrel.Empty(toBeRemoved);
            foreach (var key in toBeRemoved)
            {
                UpdateCacheKey(key, null);
            }
        }

        public IList<TResult> GetAllContatining<TResult>(string key)
        {
            var toBeFound =
                _barrel.GetKeys(CacheState.Active)?.Where(k => k.Contains(key))?.ToArray();

            // Throws if the barrel returns no key list, because toBeFound is then null.
            return toBeFound.Select(k => _barrel.Get<TResult>(k)).ToList();
        }

        /// <summary>
        /// Unless ForceDeleteAll is set, keys containing Config.DoNotDeleteCacheKey survive.
        /// Listeners are told only when updateListeners is true.
        /// </summary>
        public void RemoveAll(bool updateListeners = false, bool ForceDeleteAll = false)
        {
            var toBeRemoved = _barrel.GetKeys(CacheState.Active)?.ToArray();

            if (!ForceDeleteAll)
            {
                toBeRemoved = toBeRemoved?.Where(k => !k.Contains(Config.DoNotDeleteCacheKey))?.ToArray();
            }

            _barrel.Empty(toBeRemoved);

            if (updateListeners)
            {
                foreach (var key in toBeRemoved)
                {
                    UpdateCacheKey(key, null);
                }
            }
        }

        /// <summary>
        /// Sends null for every active key, so listeners see each key as cleared even though its
        /// data stays in the cache.
        /// </summary>
        public void RaiseAllKeysUpdated()
        {
            var keys = _barrel.GetKeys(CacheState.Active);

            foreach (var key in keys)
            {
                UpdateCacheKey(key, null);
            }
        }

        private void UpdateCacheKey(string key, object value)
        {
            if (_cacheListenerDisabled)
            {
                return;
            }

            _cacheListenerService.CacheUpdated(key, value);
        }

        /// <summary>
        /// While disabled, inserts and removals change the barrel but raise no CacheUpdated events.
        /// </summary>
        public void DisableCacheListener()
        {
            _cacheListenerDisabled = true;
        }

        public void EnableCacheListener()
        {
            _cacheListenerDisabled = false;
        }
    }

    /// <summary>
    /// ReturnedFromCache is false whenever the fetch expression ran, including when its result was
    /// null.
    /// </summary>
    public struct GetOrFetchResponse<TResult>
    {
        public GetOrFetchResponse(bool returnedFromCache, TResult result)
        {
            ReturnedFromCache = returnedFromCache;
            Result = result;
        }

        public bool ReturnedFromCache { get; }

        public TResult Result { get; }
    }
}
