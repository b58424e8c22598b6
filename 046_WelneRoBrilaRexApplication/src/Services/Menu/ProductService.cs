/*
 * Supplies the base menu product service with product data from the platform client, passing the
 * cache factory, error handler and logger factory to the base constructor. Only single-product
 * fetches reach the platform, and the list methods return nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.ErrorResponseHandler;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;

using Microsoft.Extensions.Logging;

using ICacheFactory = WelneRo.Framework.Infrastructure.Cache.CacheFactory.ICacheFactory;

namespace WelneRo.BrilaRex.Application.Services.Menu
{
	public class ProductService : WelneRo.Framework.Core.Services.Menu.ProductService
	{
		private readonly IPlatformClient _platformClient;

		public ProductService(ICacheFactory cacheFactory, ILoggerFactory loggerFactory, IPlatformClient platformClient, IErrorResponseHandler errorResponseHandler) : base(cacheFactory, errorResponseHandler, loggerFactory)
		{
			_platformClient = platformClient;
		}

		protected override async Task<TProduct> FetchProductAsync<TProduct>(long restaurantId, string productId, string comboBundleTypeId = null,
			CancellationToken token = default)
		{
			TProduct result = default;

			// Requests details for one product, optionally within a combo bundle type, passing two
			// further arguments as null along with the caller's cancellation token.
			var productDetailsResponsePlatformApi = await _platformClient.PlatformService.GetProductDetailsWithHttpMessagesAsync(restaurantId, productId, comboBundleTypeId, null, null, token);
			var productDetails = productDetailsResponsePlatformApi?.Body;

			if (productDetails != null)
			{
				// Maps the response body and casts it through object, which throws
				// InvalidCastException if TProduct is incompatible with the mapped type; a null
				// response or body returns default.
				result = (TProduct)(object)productDetails.ToProductDetails();
			}

			return result;
		}

		protected override Task<IEnumerable<TProduct>> FetchProductsAsync<TProduct>(
			long restaurantId,
			IEnumerable<string> productIds,
			CancellationToken token = default)
		{
			// Returns an empty sequence at once, without any platform call.
			return Task.FromResult(Enumerable.Empty<TProduct>());
		}

		public override Task<IEnumerable<TProduct>> GetAllProductsAsync<TProduct>(
			long restaurantId,
			CancellationToken token = default)
		{
			return Task.FromResult(Enumerable.Empty<TProduct>());
		}
	}
}
