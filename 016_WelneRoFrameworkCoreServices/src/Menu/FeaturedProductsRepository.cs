/*
 * Keeps the list of featured products in a persistent in-memory cache and refills it from a source
 * that each subclass supplies through FetchFeaturedProductsAsync. Cache reads run under the reader
 * side of an async reader-writer lock and stores under the writer side, so a read never overlaps a
 * store. GetItemsAsync returns cached items when there are any; otherwise it fetches, stores the
 * list for seven days and returns the fresh list. Passing forceUpdate skips the cache read.
 * ClearAsync empties the cache so that the next read fetches again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Domain.FeaturedProduct;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu
{
    public abstract class FeaturedProductsRepository : IFeaturedProductsRepository
    {
        /// <summary>
        /// Serves both as the name of the cache and as the single key that the whole list is stored
        /// under.
        /// </summary>
        private const string FeaturedProductsKey = "FeaturedProductsCache";

        /// <summary>
        /// There is one lock per repository instance. It guards this instance's cache reads and
        /// stores, not the fetch itself.
        /// </summary>
        private readonly Nito.AsyncEx.AsyncReaderWriterLock _lock = new Nito.AsyncEx.AsyncReaderWriterLock();

        /// <summary>
        /// Initializes a new instance of the <see cref="FeaturedProductsRepository"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        public FeaturedProductsRepository(ILoggerFactory loggerFactory, ICacheFactory cacheFactory)
        {
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(cacheFactory, nameof(cacheFactory));

            Logger = loggerFactory.CreateLogger<FeaturedProductsRepository>();
            FeaturedProductsCache = cacheFactory.CreatePersistentMemoryCacheService(FeaturedProductsKey);
            // Seven-day lifetime, passed with every store of the list.
            ExpirationTime = TimeSpan.FromDays(7);
        }

        protected ICacheService FeaturedProductsCache { get; }

        protected ILogger Logger { get; }

        protected TimeSpan ExpirationTime { get; }

        public virtual async Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(bool forceUpdate, CancellationToken cancellationToken = default)
        {
            return await Task.Run(async () =>
            {
                IReadOnlyCollection<FeaturedProduct> featuredProduct = null;

                // A forced update skips the cache read and always goes to the source.
                if (forceUpdate)
                {
                    featuredProduct = await FetchAndUpdateFeaturedProductsCache(cancellationToken);
                    return featuredProduct;
                }

                using (await _lock.ReaderLockAsync())
                {
                    featuredProduct = await FeaturedProductsCache.GetAsync<List<FeaturedProduct>>(FeaturedProductsKey);
                }

                // An empty cached list counts as a miss and triggers a fetch.
                if (featuredProduct.Any())
                {
                    return featuredProduct;
                }

                featuredProduct = await FetchAndUpdateFeaturedProductsCache(cancellationToken);
                return featuredProduct;
            }, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(CancellationToken cancellationToken = new CancellationToken())
        {
            return await GetItemsAsync(false, cancellationToken).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task ClearAsync()
        {
            await Task.Run(async () =>
            {
                await FeaturedProductsCache.ClearAsync();
            }).ConfigureAwait(false);
        }

        protected async Task<IReadOnlyCollection<FeaturedProduct>> FetchAndUpdateFeaturedProductsCache(CancellationToken cancellationToken = new CancellationToken())
        {
            // The fetch runs before the writer lock is taken. Two callers that miss at the same
            // time each fetch, and the later store replaces the earlier one.
            var featuredProducts = await FetchFeaturedProductsAsync();

            using (await _lock.WriterLockAsync())
            {
                await FeaturedProductsCache
                    .AddAsync(FeaturedProductsKey, featuredProducts, ExpirationTime, null);
            }

            return featuredProducts;
        }

        protected abstract Task<List<FeaturedProduct>> FetchFeaturedProductsAsync(CancellationToken cancellationToken = default);
    }
}
