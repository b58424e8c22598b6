/*
 * Serves favorite-product add, remove and list calls by forwarding each request unchanged to the
 * ProductService of an injected framework client. It then converts the returned items into
 * FavoriteProduct objects. The client is the only state; it is set once in the constructor and
 * shared by all three calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public class FavoriteProductFrameworkInvoker : IFavoriteProductPlatformInvoker
    {
        private IFrameworkClient _frameworkClient;

        public FavoriteProductFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            // NotNull makes a missing client fail here instead of on the first call.
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest addFavoriteProductRequest)
        {
            // ConfigureAwait(false) lets the mapping after the await run without returning to the
            // caller's synchronization context.
            var products = await _frameworkClient.ProductService.AddFavoriteProductAsync(addFavoriteProductRequest)
                                                                .ConfigureAwait(false);

            return products.ToList().Select(x => x.ToFramework()).ToList();
        }

        public async Task<IReadOnlyCollection<FavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest removeFavoriteProductRequest)
        {
            var products = await _frameworkClient.ProductService.RemoveFavoriteProductAsync(removeFavoriteProductRequest)
                                                                .ConfigureAwait(false);

            return products.ToList().Select(x => x.ToFramework()).ToList();
        }

        /// <summary>
        /// Only this call passes a cancellation token on, and the token defaults to none.
        /// </summary>
        public async Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel, CancellationToken cancellationToken = default)
        {
            var products = await _frameworkClient.ProductService.GetFavoriteProductsAsync(requestModel, cancellationToken)
                                                                .ConfigureAwait(false);

            return products.ToList().Select(x => x.ToFramework()).ToList();
        }
    }
}
