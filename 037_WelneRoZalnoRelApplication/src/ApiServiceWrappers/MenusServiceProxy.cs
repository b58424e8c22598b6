/*
 * Exposes the menu part of the platform API through IMenusServiceAPI by forwarding each request
 * unchanged to PlatformClient.MenuService inside the inherited ExecuteAsync, the same pattern the
 * locations proxy uses. The service is looked up from PlatformClient on each access, and BaseUri,
 * the serializer settings and Dispose act on it directly without ExecuteAsync.
 */
using WelneRo.Framework.ApiClient;
using WelneRo.ZalnoRel.Application.Services.ExceptionHandlers;
using WelneRo.ZalnoRel.Platform.Client.Services;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService;
using WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models;
using Microsoft.Rest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.ZalnoRel.Application.ApiServiceWrappers
{
    public class MenusServiceProxy : ApiServiceProxy, IMenusServiceAPI
    {
        /// <summary>
        /// The handler parameter is named differently from the one in the locations proxy, but it
        /// is the same IErrorResponseHandler type and fills the same base constructor slot.
        /// </summary>
        public MenusServiceProxy(
            IPlatformClient platformClient,
            IConnectivity connectivity,
            IApiExceptionMapper apiExceptionMapper,
            IErrorResponseHandler userErrorResponseHandler)
            : base(platformClient, connectivity, apiExceptionMapper, userErrorResponseHandler) { }

        /// <summary>
        /// Not cached; each use asks PlatformClient again, so BaseUri writes and Dispose reach the
        /// object it returns at that moment.
        /// </summary>
        IMenusServiceAPI MenuService => PlatformClient.MenuService;

        public Uri BaseUri
        {
            get => MenuService.BaseUri;
            set => MenuService.BaseUri = value;
        }

        public JsonSerializerSettings SerializationSettings => MenuService.SerializationSettings;

        public JsonSerializerSettings DeserializationSettings => MenuService.DeserializationSettings;

        public async Task<HttpOperationResponse<IList<Category>>> MenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.MenuWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Takes the same restaurant id as MenuWithHttpMessagesAsync, but its response body is
        /// typed as string, so any parsing is left to the caller.
        /// </summary>
        public async Task<HttpOperationResponse<string>> GetRawMenuWithHttpMessagesAsync(long restaurantId, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default)
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.GetRawMenuWithHttpMessagesAsync(restaurantId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// categoryId is a string while restaurantId is a long; both are forwarded in that order
        /// together with the headers and the shared cancellation token.
        /// </summary>
        public async System.Threading.Tasks.Task<Microsoft.Rest.HttpOperationResponse<WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.Category>> CategoryMethodWithHttpMessagesAsync(long restaurantId, string categoryId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.CategoryMethodWithHttpMessagesAsync(restaurantId, categoryId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        public async System.Threading.Tasks.Task<Microsoft.Rest.HttpOperationResponse<WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.Product>> ProductMethodWithHttpMessagesAsync(long restaurantId, long productId, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.ProductMethodWithHttpMessagesAsync(restaurantId, productId, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// The product id list is passed on as is, without copying or checks for null or empty, and
        /// the result is a single ProductBatch rather than a list.
        /// </summary>
        public async System.Threading.Tasks.Task<Microsoft.Rest.HttpOperationResponse<WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models.ProductBatch>> ProductsWithHttpMessagesAsync(long restaurantId, System.Collections.Generic.IList<long> productIds, System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.ProductsWithHttpMessagesAsync(restaurantId, productIds, customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// The only menu call without a restaurant id; it still goes through ExecuteAsync with the
        /// caller's token.
        /// </summary>
        public async Task<HttpOperationResponse<IList<FeaturedProduct>>> FeaturedProductsWithHttpMessagesAsync(Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return await ExecuteAsync(async () =>
            {
                return await MenuService.FeaturedProductsWithHttpMessagesAsync(customHeaders, cancellationToken);
            }, cancellationToken);
        }

        /// <summary>
        /// Disposes the MenuService object that PlatformClient supplies, outside ExecuteAsync;
        /// later calls still look the service up from PlatformClient.
        /// </summary>
        public void Dispose()
        {
            MenuService.Dispose();
        }
    }
}
