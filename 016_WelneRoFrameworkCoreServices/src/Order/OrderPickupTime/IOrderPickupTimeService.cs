using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderPickupTime
{
    /// <summary>
    /// Service-level pickup time; SetPickupTimeAsync chooses ASAP when RequestedPickDateTime is
    /// DateTimeOffset.MinValue, otherwise the requested future time.
    /// </summary>
    public interface IOrderPickupTimeService
    {
        /// <summary>
        /// Sets pick up time for the order.
        /// There are two possible options:
        /// 1) "ASAP" or "as soon as possible". In this scenario timestamp is not specified - set to DateTimeOffset.MinValue.
        /// 2) Some time in the future. In this scenario SetPickupTimeRequest.RequestedPickDateTime is set to specific date.
        /// </summary>
        /// <param name="request">Cart identity for updating an order.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetPickupTimeAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Sets pick up time for the order.
        /// This command sets "as soon as possible" time stamp for pick up.
        /// </summary>
        /// <param name="request">Cart identity for updating an order.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetPickupTimeAsapAsync(SetPickupTimeRequest request, CancellationToken cancellationToken = default);
    }
}
