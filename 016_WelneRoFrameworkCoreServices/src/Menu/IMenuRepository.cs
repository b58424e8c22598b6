using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// Defines repository method for menu storage.
    /// </summary>
    public interface IMenuRepository
    {
        /// <summary>
        /// Gets menu from repository.
        /// </summary>
        Task<Menu> GetMenuAsync(long restaurantId, CancellationToken cancellationToken = default);

        /// <summary>
        /// Gets core menu.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task to await menu.</returns>
        Task<Menu> GetCoreMenuAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Empties the stored menus.
        /// </summary>
        Task ClearAsync();
    }
}
