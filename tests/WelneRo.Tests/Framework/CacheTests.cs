/*
 * Exercises the file-backed cache and the memory cache layered over it. A value written through
 * the layered service can be found by a fresh instance, clearing removes only one kind's files,
 * and expired entries are hidden unless explicitly requested. The constructor points
 * WELNERO_DATA_DIR at a new temporary folder, so no test reads files from another.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using WelneRo.Framework.Infrastructure.Cache;
using Xunit;

namespace WelneRo.Tests.Framework
{
    public class CacheTests
    {
        public CacheTests()
        {
            // xUnit creates a new instance of the class for each test, so each test gets its own
            // empty data directory and leftover files cannot satisfy its assertions.
            Environment.SetEnvironmentVariable("WELNERO_DATA_DIR", Path.Combine(Path.GetTempPath(), "welnero-tests-" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public async Task PersistentCacheRefillsMemoryFromFilesAndClearsOnlyItsKind()
        {
            await new PersistentMemoryCacheService(new FileSystemCacheService("menu"), new InMemoryCache())
                .AddAsync("item", "burger", TimeSpan.FromHours(1), "etag-1");
            await new FileSystemCacheService("profile").AddAsync("item", "kept", TimeSpan.FromHours(1));

            // A new InMemoryCache starts empty, so the value and the tag found here can only come
            // from the "menu" files written above.
            var reopened = new PersistentMemoryCacheService(new FileSystemCacheService("menu"), new InMemoryCache());
            Assert.Equal("burger", await reopened.GetAsync<string>("item"));
            Assert.Equal("etag-1", await reopened.GetTagAsync("item"));

            await new FileSystemCacheService("menu").ClearAsync();

            Assert.Null(await new FileSystemCacheService("menu").GetEvenExpiredAsync<string>("item"));
            // The "profile" entry survives clearing "menu", which shows that ClearAsync is scoped
            // to its own kind name.
            Assert.Equal("kept", await new FileSystemCacheService("profile").GetAsync<string>("item"));
        }

        [Fact]
        public async Task ExpiredEntriesAreOnlyReturnedOnRequest()
        {
            var cache = new FileSystemCacheService("offers");
            // A negative lifetime makes the entry expired as soon as it is written.
            await cache.AddAsync("item", "old", TimeSpan.FromSeconds(-1));

            Assert.Null(await cache.GetAsync<string>("item"));
            Assert.Equal("old", await cache.GetEvenExpiredAsync<string>("item"));
            Assert.True(await cache.IsExpiredAsync("item"));
        }
    }
}
