/*
 * Keeps cache entries in a Microsoft.Extensions MemoryCache, each wrapped with its own expiration
 * date and tag. Expiry is not handed to MemoryCache; it is checked on read, so expired entries
 * stay stored until removed, overwritten or cleared. Every method finishes synchronously and
 * returns an already completed task.
 */
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Cache
{
    /// <inheritdoc cref="ICacheService" />
    public class InMemoryCache : ICacheService
    {
        private readonly MemoryCache _memoryCache;

        /// <summary>
        /// Initializes a new instance of the <see cref="InMemoryCache"/> class.
        /// </summary>
        public InMemoryCache()
        {
            var opts = new MemoryCacheOptions();
            // Default options set no size limit, so entries leave only through Remove or Compact.
            _memoryCache = new MemoryCache(opts);
        }

        /// <inheritdoc />
        public Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string tag = null)
            where T : class
        {
            var taggedCacheEntry = new TaggedCacheEntry(data, expirationTime, tag);

            // The entry is set without a MemoryCache expiration, so GetEvenExpiredAsync can still
            // return it after its own date has passed.
            _memoryCache.Set(key, taggedCacheEntry);

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task<T> GetAsync<T>(string key)
            where T : class
        {
            var result = default(T);

            // An expired entry is treated like a missing one; "as T" also yields null when the
            // stored data is of another type.
            if (_memoryCache.TryGetValue<TaggedCacheEntry>(key, out var foundItem) && !foundItem.IsExpired)
            {
                result = foundItem.Data as T;
            }

            return Task.FromResult(result);
        }

        /// <inheritdoc />
        public Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class
        {
            var result = default(T);

            // No expiry check here, so stale data is returned until the entry is removed.
            if (_memoryCache.TryGetValue<TaggedCacheEntry>(key, out var foundItem))
            {
                result = foundItem.Data as T;
            }

            return Task.FromResult(result);
        }

        /// <inheritdoc />
        public Task<string> GetTagAsync(string key)
        {
            string result = null;

            if (_memoryCache.TryGetValue<TaggedCacheEntry>(key, out var foundItem) && !foundItem.IsExpired)
            {
                result = foundItem.Tag;
            }

            return Task.FromResult(result);
        }

        /// <inheritdoc />
        public Task<bool> IsExpiredAsync(string key)
        {
            _memoryCache.TryGetValue<TaggedCacheEntry>(key, out var foundItem);

            // A missing key counts as expired.
            return Task.FromResult(foundItem?.IsExpired ?? true);
        }

        /// <inheritdoc />
        public Task<DateTime?> GetExpirationDateAsync(string key)
        {
            _memoryCache.TryGetValue<TaggedCacheEntry>(key, out var foundItem);

            // The date is returned even when already past; a missing key gives null.
            return Task.FromResult(foundItem?.ExpirationDate);
        }

        /// <inheritdoc />
        public Task RemoveAsync(string key)
        {
            _memoryCache.Remove(key);

            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task ClearAsync()
        {
            // A percentage of 1 compacts away all entries.
            _memoryCache.Compact(1);

            return Task.CompletedTask;
        }

        private class TaggedCacheEntry
        {
            public TaggedCacheEntry(object data, TimeSpan expirationTime, string tag = null)
            {
                Data = data;
                Tag = tag;
                // Local time is used; an entry added at 10:00 with five minutes expires at 10:05,
                // and IsExpired turns true once the clock passes 10:05.
                ExpirationDate = DateTime.Now.Add(expirationTime);
            }

            public object Data { get; set; }

            public DateTime ExpirationDate { get; set; }

            public string Tag { get; set; }

            public bool IsExpired => ExpirationDate < DateTime.Now;
        }
    }
}
