using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Defines menu service contract.
    /// </summary>
    public interface IMenuService
    {
        /// <summary>
        /// Gets category.
        /// </summary>
        /// <param name="restaurantId">Restaurant identifier.</param>
        /// <param name="categoryId">Category identifier.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await category.</returns>
        Task<MenuItem> GetCategoryAsync(long restaurantId, string categoryId, CancellationToken token = default);
        
        /// <summary>
        /// Gets menu.
        /// </summary>
        /// <param name="restaurantId">Restaurant identifier.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await menu.</returns>
        Task<Menu> GetMenuAsync(long restaurantId, CancellationToken token = default);

        /// <summary>
        /// Gets core menu.
        /// </summary>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Task to await core menu.</returns>
        Task<Menu> GetCoreMenuAsync(CancellationToken token = default);

        /// <summary>
        /// Clears menu data held by the service.
        /// </summary>
        Task ClearAsync();
    }
}
