/*
 * Favorite product operations on FavoriteProduct values: add, delete, check membership, refresh,
 * clear, and load detailed OrderProduct entries for one restaurant.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// An interface with the same name also exists in Menu.FavoriteProducts, so qualify the
    /// namespace when both are imported.
    /// </summary>
    public interface IFavoriteProductsService
    {
        Task AddFavoriteProductAsync(FavoriteProduct product);
        Task DeleteFavoriteProductAsync(FavoriteProduct product);
        Task<IEnumerable<OrderProduct>> GetFavoriteProductsWithDetailsAsync(long restaurantId, bool loadUnavailable = false, CancellationToken cancellationToken = default);
        Task<bool> GetIsFavoriteAsync(FavoriteProduct product);
        Task TryRefreshFavoriteProductsAsync();
        Task ClearAsync();
    }
}
