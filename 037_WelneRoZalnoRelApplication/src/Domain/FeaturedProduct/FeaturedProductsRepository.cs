/*
 * Serves the featured-product list from three tiers: an in-memory list, a persistent cache entry
 * kept for seven days, and the menu service. GetItemsAsync returns the memory copy when there is
 * one. Otherwise it reads the persistent cache: on a hit it returns that copy while a refresh runs
 * in the background, and on a miss or a forced update it waits for the refresh. A refresh that is
 * still running is shared by callers instead of starting another. An AsyncReaderWriterLock guards
 * the list and the refresh task, and ClearAsync empties all three tiers.
 */
using WelneRo.ZalnoRel.Application.Services.Menu.Mappers;
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Infrastructure.Cache;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using Nito.AsyncEx;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Application.Domain.FeaturedProduct
{
    public class FeaturedProductsRepository : IFeaturedProductsRepository
    {
        private const string MenuCacheKey = "FeaturedProductsCache";

        private readonly IMenusServiceAPI _menusServiceApi;
        private readonly ICacheService _cacheService;
        private readonly ILogger _logger;
        private readonly AsyncReaderWriterLock _lock = new AsyncReaderWriterLock();

        /// <summary>
        /// In-memory copy; null means it is not loaded yet, was cleared, or the persistent cache
        /// had no entry.
        /// </summary>
        private List<FeaturedProduct> _items;
        /// <summary>
        /// The refresh that is running or last finished; it is reused while running, so callers
        /// that arrive in parallel share one service request.
        /// </summary>
        private Task<IReadOnlyCollection<FeaturedProduct>> _updateProductsTask;

        public FeaturedProductsRepository(
            IPlatformClient platformClient,
            ILoggerFactory loggerFactory,
            ICacheService cacheService)
        {
            Guard.NotNull(platformClient, nameof(platformClient));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));
            Guard.NotNull(cacheService, nameof(cacheService));

            _logger = loggerFactory.CreateLogger<FeaturedProductsRepository>();
            _menusServiceApi = platformClient.MenuService;
            _cacheService = cacheService;
        }
        public async Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(bool forceUpdate, CancellationToken cancellationToken = default)
        {
            // Runs the whole lookup on the thread pool rather than on the caller's context.
            return await Task.Run(async () =>
            {
                IReadOnlyCollection<FeaturedProduct> result = null;

                IReadOnlyCollection<FeaturedProduct> cachedItems = null;

                if (!forceUpdate)
                {
                    // Fast path: a reader lock is enough to hand back the memory copy.
                    using (await _lock.ReaderLockAsync(cancellationToken).ConfigureAwait(false))
                    {
                        if (_items != null)
                        {
                            return _items;
                        }
                    }

                    // Memory miss: load the persisted entry, which also becomes the memory copy
                    // (null on a cache miss). A forced update skips this step, so cachedItems
                    // stays null.
                    cachedItems = await LoadItemsFromCacheAsync(cancellationToken)
                        .ConfigureAwait(false);
                }

                // Stops before a refresh is started or joined if the caller has already cancelled.
                cancellationToken.ThrowIfCancellationRequested();

                // Gets the running refresh or starts one; the returned task is awaited below only
                // when there was no cached copy to return.
                var cacheTask = await GetItemsCacheTaskAsync(cancellationToken)
                    .ConfigureAwait(false);

                // With a forced update or an empty cache, the caller waits for fresh data and
                // service errors reach it. Otherwise the stale copy returns at once and the
                // refresh updates memory and cache in the background, without its errors reaching
                // this caller.
                if (cachedItems == null)
                {
                    result = await cacheTask;
                }
                else
                {
                    result = cachedItems;
                    cacheTask.FireAndForget();
                }

                return result;
            }, cancellationToken).ConfigureAwait(false);
        }

        public Task<IReadOnlyCollection<FeaturedProduct>> GetItemsAsync(CancellationToken cancellationToken = default)
        {
            return GetItemsAsync(false, cancellationToken);
        }

        private async Task<IReadOnlyCollection<FeaturedProduct>> LoadItemsFromCacheAsync(CancellationToken cancellationToken)
        {
            // A writer lock is needed because the memory copy is overwritten even when the cache
            // returns null.
            using (await _lock.WriterLockAsync(cancellationToken).ConfigureAwait(false))
            {
                _items = await _cacheService
                    .GetAsync<List<FeaturedProduct>>(MenuCacheKey)
                    .ConfigureAwait(false);

                return _items;
            }
        }

        private async Task<Task<IReadOnlyCollection<FeaturedProduct>>> GetItemsCacheTaskAsync(
            CancellationToken cancellationToken)
        {
            using (await _lock.WriterLockAsync(cancellationToken).ConfigureAwait(false))
            {
                // A finished task (successful, faulted or canceled) is replaced so a new request is
                // made, while a running one is shared.
                if (_updateProductsTask == null || _updateProductsTask.IsCompleted)
                {
                    // The refresh yields before taking the writer lock itself, so starting it
                    // while this lock is held does not deadlock; it continues once the lock is
                    // released.
                    _updateProductsTask = UpdateProductsCacheAsync(cancellationToken);
                }

                return _updateProductsTask;
            }
        }

        private async Task<IReadOnlyCollection<FeaturedProduct>> UpdateProductsCacheAsync(
            CancellationToken cancellationToken)
        {
            // Fetches outside the lock, so readers are not blocked during the network call.
            var items = await LoadFeaturedProductsAsync(cancellationToken)
                .ConfigureAwait(false);

            using (await _lock.WriterLockAsync(cancellationToken).ConfigureAwait(false))
            {
                // The persisted copy expires after seven days; the memory copy has no expiry and
                // lasts until ClearAsync or a later refresh replaces it.
                await _cacheService.AddAsync(
                    MenuCacheKey,
                    items,
                    TimeSpan.FromDays(7d))
                    .ConfigureAwait(false);

                _items = items;

                return items;
            }
        }

        private async Task<List<FeaturedProduct>> LoadFeaturedProductsAsync(CancellationToken cancellationToken)
        {
            try
            {
                var featuredProductAPIModels = await _menusServiceApi.FeaturedProductsAsync(cancellationToken)
                    .ConfigureAwait(false);

                return featuredProductAPIModels.Select(x => FeaturedProductMapper.ToDomain(x)).ToList();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (DomainException ex)
            {
                _logger.LogDebug(ex, "Failed to fetch featured items");

                throw;
            }
            catch (Exception ex)
            {
                _logger.LogError(
                    exception: ex,
                    message: ex.FormatForLog("Failed to fetch featured items", nameof(LoadFeaturedProductsAsync)));

                throw;
            }
        }

        public async Task ClearAsync()
        {
            await Task.Run(async () =>
            {
                // Clears the memory copy, forgets the refresh task and removes the persisted entry
                // in one writer-locked step.
                using (await _lock.WriterLockAsync().ConfigureAwait(false))
                {
                    _items = null;
                    _updateProductsTask = null;

                    await _cacheService.RemoveAsync(MenuCacheKey)
                        .ConfigureAwait(false);
                }
            }).ConfigureAwait(false);
        }
    }
}
