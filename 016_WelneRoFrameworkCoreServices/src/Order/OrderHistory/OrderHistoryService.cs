/*
 * Fetches recent orders and reorders from a past order through a platform invoker. Both calls go
 * through the base class's InvokeAsync along with a callback that logs the exception it receives.
 * After a reorder, the order carried by the result is passed to UpdateOrderAsync before the result
 * is returned.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Connectivity;
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Logging;
using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Core.Services.Order.OrderHistory
{
    public class OrderHistoryService : OrderServiceBase, IOrderHistoryService
    {
        public OrderHistoryService(
            IConnectivityService connectivityService,
            IOrderRepository orderRepository,
            IOrderErrorResponseHandler errorHandler,
            IOrderHistoryPlatformInvoker platformInvoker,
            ILoggerFactory loggerFactory)
            : base(connectivityService, orderRepository, errorHandler, loggerFactory)
        {
            PlatformInvoker = platformInvoker.NotNull();
        }

        protected IOrderHistoryPlatformInvoker PlatformInvoker { get; }

        public Task<List<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default)
        {
            var logInfoMessage = "Failed to get recent orders";
            // The task from InvokeAsync is returned directly, without an async state machine; the
            // log message is captured by the callback closure.
            return InvokeAsync(
                token => PlatformInvoker.GetRecentOrdersAsync(token),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(GetRecentOrdersAsync))),
                cancellationToken);
        }

        public async Task<ReorderResult> ReorderFromRecentOrderAsync(
            CreateCartFromOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            var logInfoMessage = "Failed to create cart from order";
            var result = await InvokeAsync(
                token => PlatformInvoker.ReorderFromRecentOrderAsync(request, token),
                ex => Logger.LogError(ex, ex.FormatForLog(logInfoMessage, nameof(ReorderFromRecentOrderAsync))),
                cancellationToken);

            // Runs only if InvokeAsync completed without throwing; result.Order goes to
            // UpdateOrderAsync, as the coupon and creation services do with their results.
            await UpdateOrderAsync(result.Order);

            return result;
        }
    }
}
