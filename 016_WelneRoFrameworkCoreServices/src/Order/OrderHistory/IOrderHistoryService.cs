using WelneRo.Framework.Core.Services.Order.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderHistory
{
    /// <summary>
    /// Service-level order history; unlike the invoker, reorder also applies the original location
    /// and delivery mode.
    /// </summary>
    public interface IOrderHistoryService
    {
        /// <summary>
        /// Retrieves a collection of recent orders that were placed by user.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<List<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new cart with all the products from a recent order.
        /// Removes any out of stock or discontinued products from the cart.
        /// Also, it sets the location and a delivery mode for the cart based on the original location and delivery mode.
        /// </summary>
        /// <param name="request">Contains the parameters for recreating the cart using an existing order.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<ReorderResult> ReorderFromRecentOrderAsync(CreateCartFromOrderRequest request, CancellationToken cancellationToken = default);
    }
}
