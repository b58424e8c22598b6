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
        /// Discards the stored order, so the next read does not reuse a copy that may no longer
        /// match the backend.
        /// </summary>
        protected virtual Task InvalidateCurrentOrderAsync()
        {
            return OrderRepository.SetOrderAsync(null);
        }
    }
}
