/*
 * General key-value cache contract. Values are read with GetOrFetch, which falls back to a fetch
 * delegate, or with TryGet, and are written with Insert. Entries can be removed by single key, by
 * key fragment, or all at once. Listeners of key changes can be raised, disabled and enabled.
 * Result-returning variants pair with GetOrFetch and TryGet.
 */
using MonkeyCache.SQLite;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain;

namespace Torraria.Services.Caching
{
    public interface ICache
    {
        /// <summary>
        /// refresh defaults to false. hoursCached is nullable, so a null leaves the lifetime to the
        /// implementation.
        /// </summary>
        Task<GetOrFetchResponse<TResult>> GetOrFetch<TResult>(string key,
                                                              Func<Task<TResult>> fetchExpression,
                                                              bool refresh = false,
                                                              int? hoursCached = null);

        /// <summary>
        /// Like GetOrFetch for fetches that return a Result; a failed result is returned as it is
        /// and not stored.
        /// </summary>
        Task<Result<TResult>> GetOrFetchResult<TResult>(string key,
                                                        Func<Task<Result<TResult>>> fetchExpression,
                                                        bool refresh = false,
                                                        int? hoursCached = null);

        (bool IsValid, TResult Value) TryGet<TResult>(string key);

        /// <summary>
        /// Result-returning counterpart of TryGet, paired with GetOrFetchResult.
        /// </summary>
        Result<TResult> TryGetResult<TResult>(string key);

        /// <summary>
        /// hoursCached is a lifetime in hours, for example 24 for one day; null leaves it to the
        /// implementation.
        /// </summary>
        void Insert<TValue>(string key,
                            TValue data,
                            int? hoursCached = null);

        void Remove(string key);

        /// <summary>
        /// Both flags default to false, so a plain call sets neither updateListeners nor
        /// forceDeleteAll.
        /// </summary>
        void RemoveAll(bool updateListeners = false,
                       bool forceDeleteAll = false);

        void RemoveAllContaining(string key);

        /// <summary>
        /// Pairs by name with RemoveAllContaining and returns a list of TResult for the given key
        /// fragment.
        /// </summary>
        IList<TResult> GetAllContatining<TResult>(string key);
        bool IsValidCache(string key);
        void RaiseAllKeysUpdated();
        void DisableCacheListener();
        void EnableCacheListener();
    }
}
