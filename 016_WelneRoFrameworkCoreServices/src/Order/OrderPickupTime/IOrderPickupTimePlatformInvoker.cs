using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    /// <summary>
    /// Pickup time has two separate invoker calls, one for ASAP and one for a later time; callers
    /// must pick the matching one.
    /// </summary>
    public interface IOrderPickupTimePlatformInvoker
    {
        /// <summary>
        /// Sets pick up time for the order.
        /// This command sets the "as soon as possible" time stamp.
        /// </summary>
        /// <param name="request">Cart identity for updating an order.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetPickupTimeAsapAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets pick up time for the order.
        /// This command sets the "some time in the future" time stamp.
        /// </summary>
        /// <param name="request">Cart identity for updating an order and a specific time for order to be ready for pick up (RequestedPickDateTime).</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetPickupTimeLaterAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default);
    }
}
