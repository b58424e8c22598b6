using WelneRo.Framework.Core.Services.Order.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderHistory
{
    /// <summary>
    /// Lower-level invoker for order history; it returns raw results without setting location or
    /// delivery mode.
    /// </summary>
    public interface IOrderHistoryPlatformInvoker
    {
        /// <summary>
        /// Retrieves a collection of recent orders that were placed by user.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<List<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default);

        /// <summary>
        /// Creates a new cart with all the products from a recent order. It will also remove any out of stock or
        /// discontinued products from the cart.
        /// </summary>
        /// <param name="request">Contains the parameters for recreating the cart using an existing order.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<ReorderResult> ReorderFromRecentOrderAsync(CreateCartFromOrderRequest request, CancellationToken cancellationToken = default);
    }
}
