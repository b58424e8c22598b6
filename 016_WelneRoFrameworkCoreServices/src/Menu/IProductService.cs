using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Service for loading products.
    /// </summary>
    public interface IProductService
    {
        /// <summary>
        /// Get product asynchronously by ID from remote and caches it for later use.
        /// </summary>
        /// <typeparam name="TProduct">Type of product.</typeparam>
        /// <param name="restaurantId">Restaurant which products should be loaded.</param>
        /// <param name="productId">Product ID</param>
        /// <param name="comboBundleTypeId">Combo or Bundle Type ID.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await the result.</returns>
        Task<TProduct> GetProductAsync<TProduct>(long restaurantId, string productId, string comboBundleTypeId = null, CancellationToken token = default)
            where TProduct: Product;

        /// <summary>
        /// Gets all products by <paramref name="productIds"/>.
        /// </summary>
        /// <typeparam name="TProduct">Type of product.</typeparam>
        /// <param name="restaurantId">Restaurant which products should be loaded.</param>
        /// <param name="productIds">Products IDs to load.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await the result.</returns>
        Task<IEnumerable<TProduct>> GetProductsAsync<TProduct>(long restaurantId, IEnumerable<string> productIds, CancellationToken token = default)
            where TProduct: Product;

        /// <summary>
        /// Gets all products from the menu of
        /// <paramref name="restaurantId"/>.
        /// </summary>
        /// <typeparam name="TProduct">Type of product.</typeparam>
        /// <param name="restaurantId">Restaurant which products should be loaded.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await the result.</returns>
        Task<IEnumerable<TProduct>> GetAllProductsAsync<TProduct>(long restaurantId, CancellationToken token = default)
            where TProduct : Product;

        /// <summary>
        /// Searches products by <paramref name="query"/>.
        /// </summary>
        /// <typeparam name="TProduct">Type of product.</typeparam>
        /// <param name="restaurantId">Restaurant which products should be loaded.</param>
        /// <param name="query">Query string.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await the result.</returns>
        Task<IEnumerable<TProduct>> SearchProductsAsync<TProduct>(long restaurantId,
            string query, CancellationToken token = default) where TProduct : Product;
    }
}
