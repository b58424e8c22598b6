using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Add favorite product.
    /// </summary>
    public interface IAddFavoriteProductCommand
    {
        /// <summary>
        /// Method for add favorite product.
        /// </summary>
        /// <param name="addFavoriteProductRequest">Request with favorite product id.</param>
        /// <returns>Favorite products collection with added favorite product.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(AddFavoriteProductRequest addFavoriteProductRequest);
    }
}
