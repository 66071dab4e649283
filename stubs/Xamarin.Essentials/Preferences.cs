// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): Preferences and SecureStorage kept in files
// under FileSystem.AppDataDirectory (preferences.json; secure_storage.json, readable by the owner only - this machine has
// no key store, so the values are not encrypted). Values are written as invariant text; every change is saved at once.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using System.Text.Json;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Each get reads the whole JSON file again, and each change rewrites it through a .tmp file
    /// that is then moved over it, all under one lock per store, so entries are never cached in
    /// memory.
    /// </summary>
    internal sealed class KeyValueFile
    {
        private readonly string _fileName;
        private readonly bool _ownerOnly;
        private readonly object _lock = new object();

        public KeyValueFile(string fileName, bool ownerOnly)
        {
            _fileName = fileName;
            _ownerOnly = ownerOnly;
        }

        private string FilePath => Path.Combine(FileSystem.AppDataDirectory, _fileName);

        public bool TryGet(string key, out string value)
        {
            lock (_lock) return Load().TryGetValue(key, out value);
        }

        public void Set(string key, string value) => Change(values => values[key] = value);

        public bool Remove(string key)
        {
            var removed = false;
            Change(values => removed = values.Remove(key));
            return removed;
        }

        public void Clear() => Change(values => values.Clear());

        private void Change(Action<Dictionary<string, string>> change)
        {
            lock (_lock)
            {
                var values = Load();
                change(values);
                var path = FilePath;
                File.WriteAllText(path + ".tmp", JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true }));
                if (_ownerOnly && !OperatingSystem.IsWindows())
                    File.SetUnixFileMode(path + ".tmp", UnixFileMode.UserRead | UnixFileMode.UserWrite);
                File.Move(path + ".tmp", path, true);
            }
        }

        private Dictionary<string, string> Load()
        {
            var path = FilePath;
            return File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }

    public static class Preferences
    {
        private static readonly KeyValueFile Store = new KeyValueFile("preferences.json", false);

        public static bool ContainsKey(string key) => Store.TryGet(key, out _);
        public static void Remove(string key) => Store.Remove(key);
        public static void Clear() => Store.Clear();

        public static string Get(string key, string defaultValue) => Store.TryGet(key, out var value) ? value : defaultValue;
        public static bool Get(string key, bool defaultValue) => Read(key, defaultValue, bool.Parse);
        public static int Get(string key, int defaultValue) => Read(key, defaultValue, v => int.Parse(v, CultureInfo.InvariantCulture));
        public static long Get(string key, long defaultValue) => Read(key, defaultValue, v => long.Parse(v, CultureInfo.InvariantCulture));
        public static DateTime Get(string key, DateTime defaultValue)
            => Read(key, defaultValue, v => DateTime.Parse(v, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind));

        public static void Set(string key, string value)
        {
            // As on the device, setting null removes the key.
            if (value == null) Store.Remove(key);
            else Store.Set(key, value);
        }

        public static void Set(string key, bool value) => Store.Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, int value) => Store.Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, long value) => Store.Set(key, value.ToString(CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value) => Store.Set(key, value.ToString("o", CultureInfo.InvariantCulture));

        /// <summary>A stored value of another type reads as the default.</summary>
        private static T Read<T>(string key, T defaultValue, Func<string, T> parse)
        {
            if (!Store.TryGet(key, out var value) || value == null) return defaultValue;
            try
            {
                return parse(value);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }
    }

    public static class SecureStorage
    {
        private static readonly KeyValueFile Store = new KeyValueFile("secure_storage.json", true);

        public static Task<string> GetAsync(string key) => Task.FromResult(Store.TryGet(key, out var value) ? value : null);

        public static Task SetAsync(string key, string value)
        {
            if (value == null) throw new ArgumentNullException(nameof(value));
            Store.Set(key, value);
            return Task.CompletedTask;
        }

        public static bool Remove(string key) => Store.Remove(key);

        public static void RemoveAll() => Store.Clear();
    }
}
