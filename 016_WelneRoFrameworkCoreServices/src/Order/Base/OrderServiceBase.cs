using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Base;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Infrastructure.Utils;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.Base
{
    /// <summary>
    /// Base of the order services: platform calls go through InvokeAsync with the order error
    /// handler, and the order each call returns becomes the current order.
    /// </summary>
    public abstract class OrderServiceBase : BaseService
    {
        protected OrderServiceBase(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            ILoggerFactory loggerFactory)
            : base(connectivityService, errorHandler, loggerFactory)
        {
            OrderRepository = orderRepository.NotNull();
        }

        protected IOrderRepository OrderRepository { get; }

        /// <summary>
        /// Stores the order as the current one, which raises OrderChanged.
        /// </summary>
        protected virtual Task UpdateOrderAsync(Models.Order order)
        {
            return OrderRepository.SetOrderAsync(order);
        }

        /// <summary>
        /// Marks the stored order as stale (its id and location are kept), so the next read takes it
        /// again from the backend instead of reusing a copy that may no longer match it.
        /// </summary>
        protected virtual async Task InvalidateCurrentOrderAsync()
        {
            var order = await OrderRepository.GetOrderAsync().ConfigureAwait(false);
            if (order != null)
            {
                order.FetchedAt = default;
            }

            await OrderRepository.SetOrderAsync(order).ConfigureAwait(false);
        }
    }
}
