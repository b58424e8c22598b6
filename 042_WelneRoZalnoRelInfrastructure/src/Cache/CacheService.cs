/*
 * Puts the MonkeyCache file barrel behind ICacheService. Init must set the application id before
 * any member touches Barrel.Current, because the barrel uses that id to locate its storage. Every
 * operation runs synchronously and returns an already-completed task.
 */
using System;
using System.Threading.Tasks;
using MonkeyCache.FileStore;

namespace WelneRo.ZalnoRel.Infrastructure.Cache
{
    /// <inheritdoc/>
    public class CacheService : ICacheService
    {
        public static void Init(string storageIdentifier)
        {
            Barrel.ApplicationId = storageIdentifier;
        }

        public Task<T> GetAsync<T>(string key) where T : class
        {
            // An expired entry reads as null, the default for a reference type.
            // GetEvenExpiredAsync reads it anyway.
            T cached = default;
            if (!Barrel.Current.IsExpired(key)) cached = Barrel.Current.Get<T>(key);
            return Task.FromResult(cached);
        }

        /// <inheritdoc/>
        public Task<T> GetEvenExpiredAsync<T>(string key) where T : class
        {
            var cached = Barrel.Current.Get<T>(key);
            return Task.FromResult(cached);
        }

        /// <inheritdoc/>
        public Task<bool> IsExpiredAsync(string key)
        {
            var isExpired = Barrel.Current.IsExpired(key);
            return Task.FromResult(isExpired);
        }

        /// <inheritdoc/>
        public Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string etag = null) where T : class
        {
            // The entry expires expirationTime after it is added. With a one-hour span, GetAsync
            // returns null once the hour has passed, while GetEvenExpiredAsync still returns the
            // data.
            Barrel.Current.Add(key, data, expirationTime, etag);
            return Task.CompletedTask;
        }

        /// <inheritdoc/>
        public Task<string> GetETagAsync(string key)
        {
            var etag = Barrel.Current.GetETag(key);
            return Task.FromResult(etag);
        }

        /// <inheritdoc/>
        public Task RemoveAsync(string key)
        {
            // Removes only this key; ClearAsync empties every entry.
            Barrel.Current.Empty(key);
            return Task.CompletedTask;
        }

        /// <inheritdoc/>
        public Task ClearAsync()
        {
            Barrel.Current.EmptyAll();
            return Task.CompletedTask;
        }
    }
}
