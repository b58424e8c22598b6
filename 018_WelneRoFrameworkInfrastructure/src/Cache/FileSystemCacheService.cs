using System;
using System.Linq;
using System.Threading.Tasks;
using MonkeyCache;
using MonkeyCache.FileStore;

namespace WelneRo.Framework.Infrastructure.Cache
{
    /// <summary>
    /// Keeps data in files on the device. Entries are kept under the kind of data they belong to,
    /// so services created for the same kind share them and clearing one kind leaves the others.
    /// </summary>
    public class FileSystemCacheService : ICacheService
    {
        private readonly string _kindOfData;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileSystemCacheService" /> class.
        /// </summary>
        /// <param name="kindOfData">Kind of data kept by this service.</param>
        public FileSystemCacheService(string kindOfData)
        {
            _kindOfData = kindOfData;
        }

        /// <summary>
        /// Names the app's file storage; must run before the cache is first used.
        /// </summary>
        public static void Init(string storageIdentifier)
        {
            Barrel.ApplicationId = storageIdentifier;
        }

        /// <inheritdoc />
        public Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string tag = null)
            where T : class
        {
            Barrel.Current.Add(GenerateKey(key), data, expirationTime, tag);
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task<T> GetAsync<T>(string key)
            where T : class
        {
            var cacheKey = GenerateKey(key);
            var data = Barrel.Current.IsExpired(cacheKey) ? null : Barrel.Current.Get<T>(cacheKey);
            return Task.FromResult(data);
        }

        /// <inheritdoc />
        public Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class
        {
            return Task.FromResult(Barrel.Current.Get<T>(GenerateKey(key)));
        }

        /// <inheritdoc />
        public Task<DateTime?> GetExpirationDateAsync(string key)
        {
            // Stored in UTC; callers compare it with local time.
            var expirationDate = Barrel.Current.GetExpiration(GenerateKey(key));
            return Task.FromResult(expirationDate?.ToLocalTime());
        }

        /// <inheritdoc />
        public Task<string> GetTagAsync(string key)
        {
            return Task.FromResult(Barrel.Current.GetETag(GenerateKey(key)));
        }

        /// <inheritdoc />
        public Task<bool> IsExpiredAsync(string key)
        {
            return Task.FromResult(Barrel.Current.IsExpired(GenerateKey(key)));
        }

        /// <inheritdoc />
        public Task RemoveAsync(string key)
        {
            Barrel.Current.Empty(GenerateKey(key));
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task ClearAsync()
        {
            var prefix = GenerateKey(string.Empty);
            var keys = Barrel.Current.GetKeys(CacheState.All)
                .Where(key => key.StartsWith(prefix, StringComparison.Ordinal))
                .ToArray();

            Barrel.Current.Empty(keys);
            return Task.CompletedTask;
        }

        private string GenerateKey(string key)
        {
            return _kindOfData + "_" + key;
        }
    }
}
