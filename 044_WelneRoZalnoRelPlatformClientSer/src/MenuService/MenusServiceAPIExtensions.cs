using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using WelneRo.Framework.ApiClient;
using Microsoft.Rest;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

#pragma warning disable SA1649
namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService
{
    /// <summary>
    /// Extension methods for the menus service API.
    /// </summary>
    public static class MenusServiceAPIExtensions
    {
        /// <summary>   Gets the menu. </summary>
        /// <param name="operations"> The operations. </param>
        /// <param name="restaurantId"> Identifier for the restaurant. </param>
        /// <returns>   The menu. </returns>
        public static IList<Models.Category> Menu(this IMenusServiceAPI operations, long restaurantId)
        {
            // Blocks the calling thread until the request completes. Called from a thread with a
            // single-threaded synchronization context, this can deadlock unless every await
            // beneath it uses ConfigureAwait(false).
            return operations.MenuAsync(restaurantId).GetAwaiter().GetResult();
        }

        /// <summary>   Gets the menu asynchronous. </summary>
        /// <param name="operations">       The operations. </param>
        /// <param name="restaurantId">     Identifier for the restaurant. </param>
        /// <param name="cancellationToken">
        ///     (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The menu asynchronous. </returns>
        public static async Task<IList<Models.Category>> MenuAsync(this IMenusServiceAPI operations, long restaurantId, CancellationToken cancellationToken = default)
        {
            // Null is passed for custom headers, so only the client's default headers are sent.
            // ConfigureAwait(false) lets the continuation run off the caller's context, which the
            // blocking wrapper depends on.
            using (var result = await operations.MenuWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
            {
                // Body is read before the using block disposes the response, so only the
                // deserialized list survives. It is whatever the deserializer produced and may be
                // null.
                return result.Body;
            }
        }

        /// <summary>   Gets the categories. </summary>
        /// <param name="operations">   The operations. </param>
        /// <param name="restaurantId"> Identifier for the restaurant. </param>
        /// <param name="categoryId">   Identifier for the category. </param>
        /// <returns>   The categories. </returns>
        public static Category CategoryMethod(this IMenusServiceAPI operations, long restaurantId, string categoryId)
        {
            // Blocks on the async call. The same deadlock caution applies as for Menu.
            return operations.CategoryMethodAsync(restaurantId, categoryId).GetAwaiter().GetResult();
        }

        /// <summary>   Gets the categories asynchronous. </summary>
        /// <param name="operations">       The operations. </param>
        /// <param name="restaurantId">     Identifier for the restaurant. </param>
        /// <param name="categoryId">       Identifier for the category. </param>
        /// <param name="cancellationToken">
        ///     (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The categories asynchronous. </returns>
        public static async Task<Category> CategoryMethodAsync(this IMenusServiceAPI operations, long restaurantId, string categoryId, CancellationToken cancellationToken = default)
        {
            // categoryId is a string while restaurantId is a long, which matches Category.Id being
            // a string in the model. No header overrides are sent.
            using (var result = await operations.CategoryMethodWithHttpMessagesAsync(restaurantId, categoryId, null, cancellationToken).ConfigureAwait(false))
            {
                // The deserialized category is returned and the HTTP response is disposed when the
                // using block exits.
                return result.Body;
            }
        }

        /// <summary>   Gets the product. </summary>
        /// <param name="operations">   The operations. </param>
        /// <param name="restaurantId"> Identifier for the restaurant. </param>
        /// <param name="productId">    Identifier for the product. </param>
        /// <returns>   The product. </returns>
        public static Product ProductMethod(this IMenusServiceAPI operations, long restaurantId, long productId)
        {
            // Blocks on the async call. The same deadlock caution applies as for Menu.
            return operations.ProductMethodAsync(restaurantId, productId).GetAwaiter().GetResult();
        }

        /// <summary>   Gets the product asynchronous. </summary>
        /// <param name="operations">       The operations. </param>
        /// <param name="restaurantId">     Identifier for the restaurant. </param>
        /// <param name="productId">        Identifier for the product. </param>
        /// <param name="cancellationToken">
        ///     (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The product asynchronous. </returns>
        public static async Task<Product> ProductMethodAsync(this IMenusServiceAPI operations, long restaurantId, long productId, CancellationToken cancellationToken = default)
        {
            // productId is a long, matching Product.Id. Null custom headers mean only the defaults
            // are sent.
            using (var result = await operations.ProductMethodWithHttpMessagesAsync(restaurantId, productId, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the body outlives the disposed response.
                return result.Body;
            }
        }

        /// <summary>   Gets the products. </summary>
        /// <param name="operations">   The operations. </param>
        /// <param name="restaurantId"> Identifier for the restaurant. </param>
        /// <param name="productIds">   List of identifiers for the products. </param>
        /// <returns>   The products. </returns>
        public static ProductBatch Products(this IMenusServiceAPI operations, long restaurantId, IList<long> productIds)
        {
            // Blocks on the async call. Exceptions from the request surface through GetResult
            // without an AggregateException wrapper.
            return operations.ProductsAsync(restaurantId, productIds).GetAwaiter().GetResult();
        }

        /// <summary>   Gets the products asynchronous. </summary>
        /// <param name="operations">       The operations. </param>
        /// <param name="restaurantId">     Identifier for the restaurant. </param>
        /// <param name="productIds">       List of identifiers for the products. </param>
        /// <param name="cancellationToken">
        ///     (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The products asynchronous. </returns>
        public static async Task<ProductBatch> ProductsAsync(this IMenusServiceAPI operations, long restaurantId, IList<long> productIds, CancellationToken cancellationToken = default)
        {
            // The whole list of ids goes in one request. What happens with an empty list or
            // duplicate ids depends on the operations implementation.
            using (var result = await operations.ProductsWithHttpMessagesAsync(restaurantId, productIds, null, cancellationToken).ConfigureAwait(false))
            {
                // Ids the service could not resolve come back in ProductsNotFound rather than as
                // an error.
                return result.Body;
            }
        }

        /// <summary>   Gets the featured products. </summary>
        /// <param name="operations">   The operations. </param>
        /// <returns>   The featured products. </returns>
        public static IList<FeaturedProduct> FeaturedProducts(this IMenusServiceAPI operations)
        {
            // Blocks on the async call. This operation takes no restaurant id.
            return operations.FeaturedProductsAsync().GetAwaiter().GetResult();
        }

        /// <summary>   Gets the featured products asynchronous. </summary>
        /// <param name="operations">       The operations. </param>
        /// <param name="cancellationToken">
        ///     (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The featured products asynchronous. </returns>
        public static async Task<IList<FeaturedProduct>> FeaturedProductsAsync(this IMenusServiceAPI operations, CancellationToken cancellationToken = default)
        {
            // The request carries no restaurant identifier, so the same featured list is requested
            // regardless of restaurant.
            using (var result = await operations.FeaturedProductsWithHttpMessagesAsync(null, cancellationToken).ConfigureAwait(false))
            {
                // Returns the deserialized list. The response is disposed afterwards.
                return result.Body;
            }
        }

        /// <summary>   Gets the raw menu. </summary>
        /// <param name="operations">		The operations. </param>
        /// <param name="restaurantId">		Identifier for the restaurant. </param>
        /// <returns>   The raw menu. </returns>
        public static string GetRawMenu(this IMenusServiceAPI operations, long restaurantId)
        {
            // Blocks on the async call. The same deadlock caution applies as for Menu.
            return operations.GetRawMenuAsync(restaurantId).GetAwaiter().GetResult();
        }

        /// <summary>   Gets the raw menu asynchronous. </summary>
        /// <param name="operations">		The operations. </param>
        /// <param name="restaurantId">		Identifier for the restaurant. </param>
        /// <param name="cancellationToken">
        ///   (Optional) Provides a mechanism for notifying that an operation should be cancelled. </param>
        /// <returns>   The raw menu asynchronous. </returns>
        public static async Task<string> GetRawMenuAsync(this IMenusServiceAPI operations, long restaurantId, CancellationToken cancellationToken = default)
        {
            // The body is read as a string rather than deserialized into models, so callers must
            // parse it themselves.
            using (var result = await operations.GetRawMenuWithHttpMessagesAsync(restaurantId, null, cancellationToken).ConfigureAwait(false))
            {
                // The text is returned as-is after the response is disposed.
                return result.Body;
            }
        }
    }
}
#pragma warning restore SA1649
