/*
 * Key-value store for preferences, with typed getters and matching Insert overloads for strings,
 * bools, numbers, dates, GUIDs and arbitrary objects, plus removal and key checks.
 */
using System;

namespace Torraria.Domain.Contracts
{
    public interface IPreferencesCache
    {
        string Get(string key);
        TObject Get<TObject>(string key);
        bool GetBool(string key);
        int GetInt(string key);
        long GetLong(string key);
        DateTime? GetDateTime(string key, DateTime? defaultDateTime = default(DateTime?));
        Guid? GetGuid(string key);
        /// <summary>
        /// Only the string and object inserts take updateListeners, which defaults to true; the
        /// other overloads have no such switch.
        /// </summary>
        void Insert(string key, string value, bool updateListeners = true);
        void Insert(string key, bool value);
        void Insert(string key, int value);
        void Insert(string key, long value);
        void Insert(string key, DateTime value);
        void Insert(string key, Guid value);
        void Insert(string key, object value, bool updateListeners = true);
        void Remove(string key);
        bool HasKey(string key);
        void RemoveAll();
    }
}
