/*
 * Pairs a persistent cache with an in-memory cache. Writes and removals go to the persistent
 * service first, then to memory. Reads try memory first and fall back to the persistent service,
 * and a data read that misses memory starts a background task that copies the persistent entry's
 * remaining lifetime and tag into memory. Both services must be non-null.
 */
using WelneRo.Framework.Infrastructure.Utils;
using System;
using System.Threading.Tasks;

namespace WelneRo.Framework.Infrastructure.Cache
{
    /// <inheritdoc />
    public class PersistentMemoryCacheService : ICacheService
    {
        private readonly ICacheService _persistentCacheService;
        private readonly ICacheService _inMemoryCacheService;

        /// <summary>
        /// Initializes a new instance of the <see cref="PersistentMemoryCacheService" /> class.
        /// </summary>
        /// <param name="persistentCacheService">Underlining cache service</param>
        /// <param name="inMemoryCacheService">In memory cache</param>
        public PersistentMemoryCacheService(ICacheService persistentCacheService, ICacheService inMemoryCacheService)
        {
            Guard.NotNull(persistentCacheService, nameof(persistentCacheService));
            Guard.NotNull(inMemoryCacheService, nameof(inMemoryCacheService));

            _persistentCacheService = persistentCacheService;
            _inMemoryCacheService = inMemoryCacheService;
        }

        /// <inheritdoc />
        public async Task AddAsync<T>(string key, T data, TimeSpan expirationTime, string tag = null)
            where T : class
        {
            Guard.NotNull(key, nameof(key));

            // Storage is written first, so memory never holds an entry that storage was not asked
            // to keep.
            await _persistentCacheService
                .AddAsync(key, data, expirationTime, tag)
                .ConfigureAwait(false);

            // This method may be executed on a thread pool and the In memory cache
            // may not be able to write while the main thread is operating with the data.
            // That's why ConfigureAwait(false) is not used here.
            await _inMemoryCacheService.AddAsync(key, data, expirationTime, tag);
        }

        /// <inheritdoc />
        public async Task ClearAsync()
        {
            await _persistentCacheService.ClearAsync();
            await _inMemoryCacheService.ClearAsync();
        }

        /// <inheritdoc />
        public async Task<T> GetAsync<T>(string key)
            where T : class
        {
            // A null result covers both a missing and an expired memory entry, and either case
            // falls through to storage.
            var cachedData = await _inMemoryCacheService.GetAsync<T>(key);

            if (cachedData == null)
            {
                cachedData = await _persistentCacheService.GetAsync<T>(key);

                // The refill is not awaited, so the value is returned before memory is updated and
                // a quick second read may still go to storage.
                TaskExtensions.FireAndForget(UpdateMemoryCacheAsync(key, cachedData));
            }

            return cachedData;
        }

        /// <inheritdoc />
        public async Task<T> GetEvenExpiredAsync<T>(string key)
            where T : class
        {
            var cachedData = await _inMemoryCacheService.GetEvenExpiredAsync<T>(key);

            if (cachedData == null)
            {
                cachedData = await _persistentCacheService.GetEvenExpiredAsync<T>(key);

                TaskExtensions.FireAndForget(UpdateMemoryCacheAsync(key, cachedData));
            }

            return cachedData;
        }

        /// <inheritdoc />
        public async Task<DateTime?> GetExpirationDateAsync(string key)
        {
            var cachedData = await _inMemoryCacheService.GetExpirationDateAsync(key);

            if (!cachedData.HasValue)
            {
                // Memory has no date when it lacks the entry, so the date comes from storage.
                cachedData = await _persistentCacheService.GetExpirationDateAsync(key);
            }

            return cachedData;
        }

        /// <inheritdoc />
        public async Task<string> GetTagAsync(string key)
        {
            var cachedDataTag = await _inMemoryCacheService.GetTagAsync(key);

            if (cachedDataTag == null)
            {
                cachedDataTag = await _persistentCacheService.GetTagAsync(key);
            }

            return cachedDataTag;
        }

        /// <inheritdoc />
        public async Task<bool> IsExpiredAsync(string key)
        {
            var isExpired = await _inMemoryCacheService.IsExpiredAsync(key);

            // An unexpired memory entry settles the answer; a missing or expired one is rechecked
            // in storage, which may hold a newer entry.
            if (!isExpired)
            {
                return isExpired;
            }

            return await _persistentCacheService.IsExpiredAsync(key);
        }

        /// <inheritdoc />
        public async Task RemoveAsync(string key)
        {
            // Removing from both keeps a later read from falling back to a stale copy.
            await _persistentCacheService.RemoveAsync(key);
            await _inMemoryCacheService.RemoveAsync(key);
        }

        // "Fire and forget" task
        private Task UpdateMemoryCacheAsync<T>(string key, T cachedData)
            where T : class =>
            Task.Run(async () =>
            {
                var currentDate = DateTime.Now;
                var expirationDate = await _persistentCacheService.GetExpirationDateAsync(key);
                var cachedDataTag = await _persistentCacheService.GetTagAsync(key);

                // If storage reports no expiration date, memory is left unchanged.
                if (!expirationDate.HasValue)
                {
                    return;
                }

                // The memory entry is given the time left in storage; a storage entry expiring at
                // 12:00 read at 11:50 is cached for ten minutes, and a date already past gives a
                // negative span.
                await _inMemoryCacheService.AddAsync(key, cachedData, expirationDate.Value - currentDate, cachedDataTag);
            });
    }
}
