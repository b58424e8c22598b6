/*
 * Plugs the platform client into the framework's product service base class, which receives the
 * cache factory, error handler and logger factory. Single-product fetches call the platform's
 * product details endpoint and map the response body with MenuItemMapper.ToProductDetails.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Infrastructure.Cache.CacheFactory;
using WelneRo.Mitenex.Platform.Client.Services;
using Microsoft.Extensions.Logging;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public class ProductService : WelneRo.Framework.Core.Services.Menu.ProductService
    {
        private readonly IPlatformClient _platformClient;

        public ProductService(ICacheFactory cacheFactory, ILoggerFactory loggerFactory,
                              IPlatformClient platformClient, IErrorResponseHandler errorResponseHandler)
                : base(cacheFactory, errorResponseHandler, loggerFactory)
        {
            _platformClient = platformClient;
        }

        /// <summary>
        /// Returns null when the response or its body is missing, and also when the mapped product
        /// is not a TProduct, since the as cast yields null instead of throwing.
        /// </summary>
        protected override async Task<TProduct> FetchProductAsync<TProduct>(long restaurantId, string productId, string comboBundleTypeId = null,
                                                                            CancellationToken token = default)
        {
            TProduct result = null;

            // The cancellation token flows through to the HTTP call, and exceptions from this call
            // are not caught in this method.
            var platformProductDetails =
                    await _platformClient.PlatformService
                                        .GetProductDetailsWithHttpMessagesAsync(
                                            restaurantId,
                                            productId,
                                            cancellationToken: token
                                        )
                                        .ConfigureAwait(false);

            if (platformProductDetails?.Body != null)
            {
                // The mapper is static, so the body is converted without any per-call state.
                result = Mappers.MenuItemMapper.ToProductDetails(platformProductDetails.Body) as TProduct;
            }

            return result;
        }

        protected override Task<IEnumerable<TProduct>> FetchProductsAsync<TProduct>(long restaurantId, IEnumerable<string> productIds,
                                                                                    CancellationToken token = default)
        {
            return Task.FromResult(Enumerable.Empty<TProduct>());
        }

        public override Task<IEnumerable<TProduct>> GetAllProductsAsync<TProduct>(long restaurantId, CancellationToken token = default)
        {
            return Task.FromResult(Enumerable.Empty<TProduct>());
        }
    }
}
