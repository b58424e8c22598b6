using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Service for actions with favorite products.
    /// </summary>
    public interface IFavoriteProductsService
    {
        /// <summary>
        /// Method for add favorite product.
        /// </summary>
        /// <param name="addFavoriteProductRequest">Request with favorite product id.</param>
        /// <returns>Favorite products collection with added favorite product.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> AddFavoriteProductAsync(AddFavoriteProductRequest addFavoriteProductRequest);
    
        /// <summary>
        /// Method for remove favorite product.
        /// </summary>
        /// <param name="removeFavoriteProductRequest">Remove favorite product request with favorite product id.</param>
        /// <returns>Favorite products collection after remove favorite product.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> RemoveFavoriteProductAsync(RemoveFavoriteProductRequest removeFavoriteProductRequest);
   
        /// <summary>
        /// Get collection favorites products with specific restaurant.
        /// </summary>
        /// <param name="getFavoriteProductsRequest">Get favorite products request.</param>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with favorite products.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync(GetFavoriteProductsRequest getFavoriteProductsRequest, CancellationToken cancellationToken = default);
    }
}
