/*
 * Declares the contract for calling the menus service: one asynchronous method per operation, each
 * returning an HttpOperationResponse that carries the request, the response and the typed body,
 * plus the base address and the JSON settings those calls use.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService
{
    /// <summary>
    /// Client for the platform's menus service; each operation's method and path are in
    /// MenusServiceAPI.Routes.
    /// </summary>
    public interface IMenusServiceAPI : IDisposable
    {
        /// <summary>
        /// Base address that every operation's relative path is resolved against; implementations
        /// read it on each call.
        /// </summary>
        Uri BaseUri { get; set; }
        JsonSerializerSettings SerializationSettings { get; }
        JsonSerializerSettings DeserializationSettings { get; }

        Task<HttpOperationResponse<IList<Models.Category>>> MenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Category>> CategoryMethodWithHttpMessagesAsync(long restaurantId, string categoryId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<Models.Product>> ProductMethodWithHttpMessagesAsync(long restaurantId, long productId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// productIds must not be null; an empty list is still accepted and sent.
        /// </summary>
        Task<HttpOperationResponse<Models.ProductBatch>> ProductsWithHttpMessagesAsync(long restaurantId, IList<long> productIds, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        Task<HttpOperationResponse<IList<Models.FeaturedProduct>>> FeaturedProductsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the reply body as the text received, without any JSON parsing.
        /// </summary>
        Task<HttpOperationResponse<string>> GetRawMenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
