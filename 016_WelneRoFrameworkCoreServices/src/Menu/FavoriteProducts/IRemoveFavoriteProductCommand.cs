using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Remove favorite product.
    /// </summary>
    public interface IRemoveFavoriteProductCommand
    {
        /// <summary>
        /// Remove favorite product.
        /// </summary>
        /// <param name="addRemoveFavoriteProductRequest">Request with remove favorite product id.</param>
        /// <returns>Collection favorites products after removing product.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(RemoveFavoriteProductRequest addRemoveFavoriteProductRequest);
    }
}
