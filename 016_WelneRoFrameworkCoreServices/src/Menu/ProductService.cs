/*
 * Abstract product source that caches products by restaurant id and product id and leaves the
 * actual loading to subclasses. Single and batch lookups read the cache first, fetch only what is
 * missing, and write the results back with the menu expiration time. Search loads all products for
 * a restaurant and filters them by product or modifier name. The public methods share one error
 * pattern: cancellations pass through unchanged, exceptions the error response handler accepts are
 * rethrown in handled form, and any others are logged and wrapped in MenuException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.AppConstants;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Infrastructure.Cache;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Menu
{
    public abstract class ProductService : IProductService
    {
        /// <summary>
        /// The constant's value is its own name; it is used as the name of the persistent memory
        /// cache created in the constructor.
        /// </summary>
        private const string ProductServiceKey = nameof(ProductServiceKey);

        public ProductService(ICacheFactory cacheFactory,
            IErrorResponseHandler errorResponseHandler,
            ILoggerFactory loggerFactory)
        {
            // Only cacheFactory and loggerFactory are checked; errorResponseHandler is stored as
            // given and is first used in the catch filters.
            Guard.NotNull(cacheFactory, nameof(cacheFactory));
            Guard.NotNull(loggerFactory, nameof(loggerFactory));

            ProductCache = cacheFactory.CreatePersistentMemoryCacheService(ProductServiceKey);
            Logger = loggerFactory.CreateLogger<ProductService>();
            ErrorResponseHandler = errorResponseHandler;
        }

        protected ICacheService ProductCache { get; }

        protected ILogger Logger { get; }

        protected IErrorResponseHandler ErrorResponseHandler { get; }

        public virtual async Task<TProduct> GetProductAsync<TProduct>(long restaurantId, string productId, string comboBundleTypeId = null, CancellationToken token = default) where TProduct : Product
        {
            // Runs on the thread pool with the token, so a token already cancelled before the work
            // starts gives a cancelled task without touching the cache.
            return await Task.Run(async () =>
            {
                var messageForLog = $"GetProductAsync has failed, restaurant id={restaurantId}, product id={productId}";

                try
                {
                    // comboBundleTypeId, when given, is part of the key, so each bundle type
                    // variant is cached separately.
                    var key = comboBundleTypeId == null
                        ? GenerateCacheKey(restaurantId, productId)
                        : $"{GenerateCacheKey(restaurantId, productId)}|{comboBundleTypeId}";
                    // Example key: restaurant 12, product "abc", bundle type "b1" gives
                    // "12_abc|b1"; without a bundle type it is "12_abc".
                    var product = await ProductCache.GetAsync<TProduct>(key);
                    // A null from the cache counts as a miss; the fetched result is then stored
                    // under the same key as it comes back.
                    if (product == null)
                    {
                        product = await FetchProductAsync<TProduct>(restaurantId, productId, comboBundleTypeId, token);
                        await ProductCache.AddAsync(key, product, Constants.Cache.MenuExpirationTime);

                    }

                    return product;
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e) when (ErrorResponseHandler.TryHandle(e, out Exception handledException, token))
                {
                    handledException.Rethrow();
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex, ex.FormatForLog(messageForLog, nameof(GetProductAsync)));
                    throw new MenuException(Strings.Exception_MenuReceivingFailed, ex);
                }

                // Only reached if Rethrow returns normally; the lambda needs a value on that path.
                return null;
            }, token).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds "restaurantId_productId", for example 12 and "abc" give "12_abc"; the batch
        /// methods use only this form, so they share entries with GetProductAsync calls made
        /// without a bundle type.
        /// </summary>
        private string GenerateCacheKey(long restaurantId, string productId)
        {
            return $"{restaurantId}_{productId}";
        }

        private async Task AddProductsToCacheAsync<TProduct>(long restaurantId, IEnumerable<TProduct> products) where TProduct : Product
        {
            // Null or empty input writes nothing; each product is stored under a key built from
            // its own Id.
            if (products?.Any() == true)
            {
                products = products.ToList();

                foreach (TProduct product in products)
                {
                    var key = GenerateCacheKey(restaurantId, product.Id);
                    await ProductCache.AddAsync(key, product, Constants.Cache.MenuExpirationTime);
                }
            }

        }

        /// <summary>
        /// Returns cache hits in request order, followed by fetched products in the order the
        /// subclass returns them.
        /// </summary>
        public virtual async Task<IEnumerable<TProduct>> GetProductsAsync<TProduct>(long restaurantId, IEnumerable<string> productIds, CancellationToken token = default) where TProduct : Product
        {
            try
            {
                var result = new List<TProduct>();
                var productIdsToFetch = productIds.ToList();

                if (productIdsToFetch.Any())
                {
                    foreach (string productId in productIdsToFetch)
                    {
                        var key = GenerateCacheKey(restaurantId, productId);
                        TProduct product = await ProductCache.GetAsync<TProduct>(key);
                        if (product != null)
                        {
                            result.Add(product);
                        }
                    }

                    if (result.Any())
                    {
                        // Example: ids [a, b, c] with a and c cached leaves [b] to fetch; Except
                        // also drops repeated ids from the fetch list.
                        productIdsToFetch = productIdsToFetch.Except(result.Select(p => p.Id)).ToList();
                    }

                    if (productIdsToFetch.Any())
                    {
                        IEnumerable<TProduct> fetchedProducts = await FetchProductsAsync<TProduct>(restaurantId, productIdsToFetch, token);
                        result.AddRange(fetchedProducts);
                    }    

                    // Every product in the result is written back with the menu expiration time,
                    // including the ones just read from the cache.
                    await AddProductsToCacheAsync(restaurantId, result);
                }

                // An empty id list gives an empty list without touching the cache or the subclass.
                return result;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e) when (ErrorResponseHandler.TryHandle(e, out Exception handledException, token))
            {
                handledException.Rethrow();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex, ex.FormatForLog($"Failed to get products ids: '{string.Join(";", productIds)}', for locationId: '{restaurantId}'", nameof(GetProductsAsync)));
                throw new MenuException(Strings.Exception_MenuReceivingFailed, ex);
            }

            return null;
        }

        public virtual async Task<IEnumerable<TProduct>> SearchProductsAsync<TProduct>(long restaurantId, string query, CancellationToken token = default) where TProduct : Product
        {
            return await Task.Run(async () =>
            {
                try
                {
                    // The whole product list for the restaurant is loaded on every search, through
                    // the subclass's GetAllProductsAsync.
                    IEnumerable<TProduct> products = await GetAllProductsAsync<TProduct>(restaurantId, token).ConfigureAwait(false);
                    return SearchProductsByQuery(products, query);
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception e) when (ErrorResponseHandler.TryHandle(e, out Exception handledException, token))
                {
                    handledException.Rethrow();
                }
                catch (Exception ex)
                {
                    // Unlike the other methods, this message is logged without FormatForLog.
                    Logger.LogError(ex, $"SearchProductsAsync has failed, restaurant id={restaurantId}, query={query}");
                    throw new MenuException(Strings.Exception_MenuReceivingFailed, ex);
                }

                return null;
            }, token).ConfigureAwait(false);
        }

        protected virtual List<TProduct> SearchProductsByQuery<TProduct>(IEnumerable<TProduct> products, string query) where TProduct : Product
        {
            var result = new List<TProduct>();
            // Null or empty products, or a blank query, give an empty list.
            if (products != null && products.Any() && !string.IsNullOrWhiteSpace(query))
            {
                // Both sides are lowercased with the invariant culture, so matching ignores case;
                // for example, "Chee" matches a product named "Cheeseburger" or one with a
                // modifier named "Extra cheese".
                query = query.ToLowerInvariant();
                // A product matches when its name, or the name of any modifier in any of its
                // modifier groups, contains the query as a substring.
                products = products.Where(p => p?.Name?.ToLowerInvariant()?.Contains(query) == true
                                    || p?.ModifierGroups?.SelectMany(r => r?.Modifiers)?.Any(ingredient => ingredient?.Name?.ToLowerInvariant()?.Contains(query) == true) == true);
                result.AddRange(products);
            }

            return result;
        }

        public abstract Task<IEnumerable<TProduct>> GetAllProductsAsync<TProduct>(long restaurantId, CancellationToken token = default) where TProduct : Product;

        /// <summary>
        /// Called by GetProductAsync on a cache miss; the comboBundleTypeId it receives is the same
        /// one that went into the cache key.
        /// </summary>
        protected abstract Task<TProduct> FetchProductAsync<TProduct>(long restaurantId, string productId, string comboBundleTypeId = null, CancellationToken token = default) where TProduct : Product;

        /// <summary>
        /// Called by GetProductsAsync with only the ids missing from the cache.
        /// </summary>
        protected abstract Task<IEnumerable<TProduct>> FetchProductsAsync<TProduct>(long restaurantId, IEnumerable<string> productIds, CancellationToken token = default) where TProduct : Product;
    }
}
