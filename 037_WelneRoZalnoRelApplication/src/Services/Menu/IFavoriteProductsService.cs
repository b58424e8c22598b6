/*
 * Manages favorite products: it adds and deletes them, reports whether one is a favorite,
 * refreshes and clears the list, and returns the favorites as detailed OrderProductModel items.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Domain.FavoriteProduct;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Menu
{
    public interface IFavoriteProductsService
    {
        Task AddFavoriteProductAsync(Product product);
        Task DeleteFavoriteProductAsync(Product product);
        /// <summary>
        /// This overload is scoped to one restaurant and can include unavailable products through
        /// loadUnavailable, which is off by default. The overload below takes no restaurant id.
        /// </summary>
        Task<IEnumerable<OrderProductModel>> GetFavoriteProductsWithDetailsAsync(long restaurantId, bool loadUnavailable = false, CancellationToken cancellationToken = default);
        Task<IEnumerable<OrderProductModel>> GetFavoriteProductsWithDetailsAsync(CancellationToken cancellationToken = default);
        Task<bool> GetIsFavoriteAsync(FavoriteProduct product);
        Task TryRefreshFavoriteProductsAsync();
        Task ClearAsync();
    }
}
