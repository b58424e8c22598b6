using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Get favorites products for current restaurant.
    /// </summary>
    public interface IGetFavoriteProductsObservableCommand
    {
        /// <summary>
        /// Get favorites products for restaurant.
        /// </summary>
        /// <returns>Collection with favorite products.</returns>
        System.IObservable<IReadOnlyCollection<FavoriteProduct>> Invoke();
    }
}
