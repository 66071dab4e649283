/*
 * Declares a string-keyed cache contract covering plain reads, reads that take a fetch delegate,
 * inserts and removals, with an optional lifetime in hours.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain;

namespace Torraria.Services.Caching.Contracts
{
    public interface ICache
    {
        /// <summary>
        /// Takes a delegate rather than a value, so the caller supplies how to produce the entry;
        /// refresh and hoursCached are optional.
        /// </summary>
        Task<GetOrFetchResponse<TResult>> GetOrFetch<TResult>(string key, Func<Task<TResult>> fetchExpression, bool refresh = false, int? hoursCached = null);

        Task<Result<TResult>> GetOrFetchResult<TResult>(string key, Func<Task<Result<TResult>>> fetchExpression, bool refresh = false, int? hoursCached = null);

        (bool IsSuccess, TResult result) TryGet<TResult>(string key);

        Result<TResult> TryGetResult<TResult>(string key);

        void Insert<TValue>(string key, TValue data, int? hoursCached = null);

        void Remove(string key);

        void RemoveAll(bool updateListeners = false, bool forceDeleteAll = false);

        void RemoveAllContaining(string key);

        bool IsValidCache(string key);
    }
}
