/*
 * Asynchronous key store for strings and bools; inserts return a bool, while both removals run
 * synchronously.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface ISecureCache
    {
        Task<string> Get(string key);
        Task<bool> GetBool(string key);
        Task<bool> Insert(string key, string value);
        Task<bool> Insert(string key, bool value);
        void Remove(string key);
        void RemoveAll();
    }
}
