using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Interaction contract with OloPlatfrom infrastructure.
    /// </summary>
    public interface IFavoriteProductPlatformInvoker
    {
        /// <summary>
        /// Methd for add product to favorite.
        /// </summary>
        /// <param name="addFavoriteProductRequest">Favorite product identifier.</param>
        Task<IReadOnlyCollection<FavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest addFavoriteProductRequest);

        /// <summary>
        /// Method for remove product from favorite.
        /// </summary>
        /// <param name="removeFavoriteProductRequest">Favorite product request.</param>
        Task<IReadOnlyCollection<FavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest removeFavoriteProductRequest);

        /// <summary>
        /// Method for get favorite products.
        /// </summary>
        /// <param name="requestModel">Request for get favorite product with specific restaurant.</param>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with favorite products.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest requestModel, CancellationToken cancellationToken = default);
    }
}
