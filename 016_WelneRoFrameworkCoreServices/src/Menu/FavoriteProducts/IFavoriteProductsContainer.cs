/*
 * Holds the favorite product collection: it reads the collection asynchronously, replaces it
 * wholesale through Set, and exposes an observable of collection changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Contains favorite products.
    /// </summary>
    public interface IFavoriteProductsContainer
    {
        IObservable<IReadOnlyCollection<FavoriteProduct>> FavoriteProductsChanged { get; }
        Task<IReadOnlyCollection<FavoriteProduct>> GetFavoriteProductsAsync();
        /// <summary>
        /// Takes any enumerable, so the whole stored set is supplied in one call.
        /// </summary>
        Task SetFavoriteProductsAsync(IEnumerable<FavoriteProduct> favoriteProducts);
    }
}
