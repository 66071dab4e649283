// Stand-in for MonkeyCache / MonkeyCache.SQLite (not served here), written from the calls in 002 (Caching/BarrelCache.cs,
// MvxBootstrap) and 001 (InitializeSetup): a barrel that stores entries with their expiry on disk, one JSON file per key
// in <base path>/<Barrel.ApplicationId>/. The base path is set by BarrelUtils.SetBaseCachePath; by default it is the
// folder named in TORRARIA_APP_DATA, else ~/.local/share/torraria. Values are written with Newtonsoft.Json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache
{
    [Flags]
    public enum CacheState
    {
        None = 0,
        Expired = 1,
        Active = 2
    }

    public interface IBarrel
    {
        void Add<T>(string key, T data, TimeSpan expireIn, string eTag = null);
        T Get<T>(string key);
        bool Exists(string key);
        bool IsExpired(string key);
        DateTime? GetExpiration(string key);
        IEnumerable<string> GetKeys(CacheState state = CacheState.Active);
        void Empty(params string[] key);
        void EmptyAll();
        void EmptyExpired();
    }

    public static class BarrelUtils
    {
        private static string _basePath;

        public static void SetBaseCachePath(string path) => _basePath = path;

        public static string GetBasePath()
        {
            if (!string.IsNullOrEmpty(_basePath)) return _basePath;
            var fromEnvironment = Environment.GetEnvironmentVariable("TORRARIA_APP_DATA");
            return !string.IsNullOrEmpty(fromEnvironment)
                ? fromEnvironment
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "torraria");
        }
    }
}

namespace MonkeyCache.SQLite
{
    public class Barrel : IBarrel
    {
        private sealed class Entry
        {
            public string Key { get; set; }
            public DateTime ExpirationDate { get; set; }
            public string ETag { get; set; }
            public string Contents { get; set; }
        }

        private static Barrel _current;
        private readonly object _lock = new object();
        private readonly string _folder;

        public static string ApplicationId { get; set; }

        /// <summary>The barrel of ApplicationId under the base path; ApplicationId must be set first.</summary>
        public static IBarrel Current
        {
            get
            {
                if (string.IsNullOrEmpty(ApplicationId))
                    throw new InvalidOperationException("Barrel.ApplicationId must be set before Barrel.Current is used");
                if (_current == null || _current._folder != Path.Combine(BarrelUtils.GetBasePath(), ApplicationId))
                    _current = new Barrel(Path.Combine(BarrelUtils.GetBasePath(), ApplicationId));
                return _current;
            }
        }

        public static IBarrel Create(string cacheDirectory) => new Barrel(cacheDirectory);

        private Barrel(string folder)
        {
            _folder = folder;
            Directory.CreateDirectory(_folder);
        }

        public void Add<T>(string key, T data, TimeSpan expireIn, string eTag = null)
        {
            CheckKey(key);
            if (data == null) return;
            var entry = new Entry
            {
                Key = key,
                ExpirationDate = DateTime.UtcNow.Add(expireIn),
                ETag = eTag,
                Contents = JsonConvert.SerializeObject(data)
            };
            lock (_lock)
            {
                var file = FileOf(key);
                File.WriteAllText(file + ".tmp", JsonConvert.SerializeObject(entry));
                File.Move(file + ".tmp", file, true);
            }
        }

        /// <summary>Returns the stored value even when expired, default when the key is missing; throws when it can't be read as T.</summary>
        public T Get<T>(string key)
        {
            var entry = Read(key);
            return entry?.Contents == null ? default : JsonConvert.DeserializeObject<T>(entry.Contents);
        }

        public bool Exists(string key) => Read(key) != null;

        /// <summary>A missing key counts as expired.</summary>
        public bool IsExpired(string key)
        {
            var entry = Read(key);
            return entry == null || entry.ExpirationDate < DateTime.UtcNow;
        }

        public DateTime? GetExpiration(string key) => Read(key)?.ExpirationDate;

        public IEnumerable<string> GetKeys(CacheState state = CacheState.Active)
        {
            var now = DateTime.UtcNow;
            return ReadAll().Where(e => (state.HasFlag(CacheState.Active) && e.ExpirationDate >= now) || (state.HasFlag(CacheState.Expired) && e.ExpirationDate < now))
                .Select(e => e.Key).ToList();
        }

        public void Empty(params string[] key)
        {
            if (key == null) return;
            lock (_lock)
            {
                foreach (var k in key.Where(k => !string.IsNullOrEmpty(k)))
                    File.Delete(FileOf(k));
            }
        }

        public void EmptyAll() => Empty(ReadAll().Select(e => e.Key).ToArray());

        public void EmptyExpired() => Empty(GetKeys(CacheState.Expired).ToArray());

        private Entry Read(string key)
        {
            CheckKey(key);
            lock (_lock)
            {
                var file = FileOf(key);
                return File.Exists(file) ? JsonConvert.DeserializeObject<Entry>(File.ReadAllText(file)) : null;
            }
        }

        private List<Entry> ReadAll()
        {
            lock (_lock)
            {
                var entries = new List<Entry>();
                foreach (var file in Directory.EnumerateFiles(_folder, "*.json"))
                {
                    try
                    {
                        var entry = JsonConvert.DeserializeObject<Entry>(File.ReadAllText(file));
                        if (entry?.Key != null) entries.Add(entry);
                    }
                    catch (JsonException)
                    {
                        // A damaged file is not an entry.
                    }
                }

                return entries;
            }
        }

        /// <summary>
        /// Each entry here is a JSON file in the barrel's folder, named by the lowercase hex
        /// SHA-256 of its key (64 characters plus ".json"). MonkeyCache.SQLite keeps all entries in
        /// one SQLite database instead.
        /// </summary>
        private string FileOf(string key)
            => Path.Combine(_folder, Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(key))).ToLowerInvariant() + ".json");

        private static void CheckKey(string key)
        {
            if (string.IsNullOrWhiteSpace(key)) throw new ArgumentException("Key can not be null or empty.", nameof(key));
        }
    }
}
