// Stand-in for MonkeyCache.FileStore.Barrel: a barrel kept as one JSON file per entry in the folder
// named by WELNERO_DATA_DIR (or "welnero" under the temp folder), in a "cache/<ApplicationId>" subfolder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace MonkeyCache.FileStore
{
    public sealed class Barrel : IBarrel
    {
        private static readonly Lazy<Barrel> Instance = new Lazy<Barrel>(() => new Barrel(), true);

        private readonly object _lock = new object();

        private Barrel()
        {
        }

        /// <summary>
        /// MonkeyCache throws when ApplicationId is still empty as its first Current is built. This
        /// stub accepts the empty default and then keeps entries directly in the cache folder.
        /// </summary>
        public static string ApplicationId { get; set; } = string.Empty;

        public static IBarrel Current => Instance.Value;

        /// <summary>
        /// MonkeyCache throws for a blank key and for null data. This stub stores both, writing
        /// null data as JSON null.
        /// </summary>
        public void Add<T>(string key, T data, TimeSpan expireIn, string eTag = null)
        {
            var entry = new Entry
            {
                Key = key,
                Contents = JsonConvert.SerializeObject(data),
                ETag = eTag,
                ExpirationDate = DateTime.UtcNow.Add(expireIn),
            };

            lock (_lock)
            {
                Directory.CreateDirectory(Folder);
                File.WriteAllText(PathOf(key), JsonConvert.SerializeObject(entry));
            }
        }

        public T Get<T>(string key)
        {
            var entry = Read(key);
            return entry == null ? default : JsonConvert.DeserializeObject<T>(entry.Contents);
        }

        public bool IsExpired(string key)
        {
            // A missing entry counts as expired.
            var entry = Read(key);
            return entry == null || entry.ExpirationDate < DateTime.UtcNow;
        }

        public DateTime? GetExpiration(string key)
        {
            return Read(key)?.ExpirationDate;
        }

        public string GetETag(string key)
        {
            return Read(key)?.ETag;
        }

        /// <summary>
        /// The state is ignored, so every stored key comes back, expired or not. MonkeyCache
        /// returns only the keys in the requested state.
        /// </summary>
        public IEnumerable<string> GetKeys(CacheState state)
        {
            lock (_lock)
            {
                if (!Directory.Exists(Folder))
                {
                    return Array.Empty<string>();
                }

                return Directory.GetFiles(Folder, "*.json")
                    .Select(path => JsonConvert.DeserializeObject<Entry>(File.ReadAllText(path))?.Key)
                    .Where(key => key != null)
                    .ToArray();
            }
        }

        public void Empty(params string[] key)
        {
            lock (_lock)
            {
                foreach (var k in key)
                {
                    var path = PathOf(k);
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        /// <summary>Removes every entry, expired or not.</summary>
        public void EmptyAll()
        {
            lock (_lock)
            {
                if (Directory.Exists(Folder))
                {
                    foreach (var path in Directory.GetFiles(Folder, "*.json"))
                    {
                        File.Delete(path);
                    }
                }
            }
        }

        private static string Folder
        {
            get
            {
                var root = Environment.GetEnvironmentVariable("WELNERO_DATA_DIR");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(Path.GetTempPath(), "welnero");
                }

                return Path.Combine(root, "cache", ApplicationId ?? string.Empty);
            }
        }

        private static string PathOf(string key)
        {
            // Keys may hold characters a file name cannot, so the file is named by the key's hash.
            using var sha = SHA256.Create();
            var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            return Path.Combine(Folder, Convert.ToHexString(hash) + ".json");
        }

        private Entry Read(string key)
        {
            lock (_lock)
            {
                var path = PathOf(key);
                return File.Exists(path) ? JsonConvert.DeserializeObject<Entry>(File.ReadAllText(path)) : null;
            }
        }

        private sealed class Entry
        {
            public string Key { get; set; }

            public string Contents { get; set; }

            public string ETag { get; set; }

            public DateTime ExpirationDate { get; set; }
        }
    }
}
