/*
 * Implements ICache over an in-process Microsoft.Extensions.Caching.Memory cache, wrapping each
 * value in a MemoryCacheEntry that records its own expiry time and ETag. Set is called without
 * expiration options, so entries are not evicted when their time runs out. Instead, GetAsync and
 * GetAbsoluteExpirationAsync filter out expired entries, while GetEvenExpiredAsync and
 * GetETagAsync still return them. Every method completes synchronously and returns an already
 * finished task.
 */
using FlexiMvvm;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Caching.Memory;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Cache
{
    public sealed class MemoryCache : ICache
    {
        private readonly Microsoft.Extensions.Caching.Memory.MemoryCache _memoryCache;

        internal MemoryCache()
        {
            var cacheOptions = new MemoryCacheOptions();
            _memoryCache = new Microsoft.Extensions.Caching.Memory.MemoryCache(cacheOptions);
        }

        public Task<T> GetAsync<T>(string key)
        {
            key.ThrowIfNullOrEmpty(nameof(key));

            var value = default(T);

            if (_memoryCache.TryGetValue(key, out MemoryCacheEntry cacheEntry)
                && !cacheEntry.IsExpired)
            {
                // The cast throws if the stored value is not a T, for example an int stored and
                // then read as a string.
                value = (T) cacheEntry.Value;
            }

            return Task.FromResult(value);
        }

        public Task<T> GetEvenExpiredAsync<T>(string key)
        {
            key.ThrowIfNullOrEmpty(nameof(key));

            var value = default(T);

            if (_memoryCache.TryGetValue(key, out MemoryCacheEntry cacheEntry))
            {
                value = (T) cacheEntry.Value;
            }

            return Task.FromResult(value);
        }

        public Task<DateTimeOffset?> GetAbsoluteExpirationAsync(string key)
        {
            key.ThrowIfNullOrEmpty(nameof(key));

            var value = default(DateTimeOffset?);

            if (_memoryCache.TryGetValue(key, out MemoryCacheEntry cacheEntry)
                && !cacheEntry.IsExpired)
            {
                // Expired entries fall through to null, so a caller cannot tell an expired entry
                // from a missing key here.
                value = cacheEntry.AbsoluteExpiration;
            }

            return Task.FromResult(value);
        }

        public Task<string> GetETagAsync(string key)
        {
            key.ThrowIfNullOrEmpty(nameof(key));

            var value = string.Empty;

            if (_memoryCache.TryGetValue(key, out MemoryCacheEntry cacheEntry))
            {
                // Unlike GetAsync, this still reports the ETag of an expired entry. A missing key
                // yields the empty string set above.
                value = cacheEntry.ETag;
            }

            return Task.FromResult(value);
        }

        public Task SetAsync<T>(string key, T value, TimeSpan expirationTime, string eTag = default)
        {
            key.ThrowIfNullOrEmpty(nameof(key));

            var cacheEntry = new MemoryCacheEntry(value, expirationTime, eTag);
            // This replaces any existing entry for the key and resets its expiry. The expiry lives
            // only inside the entry, so the underlying cache keeps the entry after that time.
            _memoryCache.Set(key, cacheEntry);
            return Task.CompletedTask;
        }

        public void RemoveAll()
        {
            // Compact(1) asks the memory cache to remove 100 percent of its entries.
            _memoryCache.Compact(1);
        }
    }

    internal sealed class MemoryCacheEntry
    {
        internal MemoryCacheEntry(object value, TimeSpan expirationTime, string eTag = default)
        {
            Value = value;
            // Expiry is fixed at construction. For example, an entry set at time t with 5 minutes
            // expires at t plus 5 minutes, no matter how often it is read.
            AbsoluteExpiration = DateTimeOffset.UtcNow.Add(expirationTime);
            ETag = eTag.SelfOrEmpty();
        }

        public object Value { get; }

        public DateTimeOffset AbsoluteExpiration { get; }

        public string ETag { get; }

        /// <summary>
        /// The comparison is strict, so an entry still counts as valid at the exact instant it
        /// expires.
        /// </summary>
        public bool IsExpired => AbsoluteExpiration < DateTimeOffset.UtcNow;
    }
}
