using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    /// <summary>
    /// Get favorites products for current restaurant.
    /// </summary>
    public interface IGetFavoriteProductsCommand
    {
        /// <summary>
        /// Get favorites products for restaurant.
        /// </summary>
        /// <param name="cancellationToken">Task cancelling token.</param>
        /// <returns>Collection with favorite products.</returns>
        Task<IReadOnlyCollection<FavoriteProduct>> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
