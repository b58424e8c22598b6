/*
 * Reads the user's recent orders and rebuilds a cart from one of them through the framework
 * client's ordering service. Each listed order is converted with OrderMapper, while the reorder
 * reply goes through CartFromOrderResultMapper. Callers therefore see only core models and never
 * the API types.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public class OrderHistoryFrameworkInvoker : IOrderHistoryPlatformInvoker
    {
        private IFrameworkClient _frameworkClient;

        public OrderHistoryFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<List<RecentOrder>> GetRecentOrdersAsync(CancellationToken cancellationToken = default)
        {
            var getUserRecentOrdersResult = await _frameworkClient
                .OrderingService
                .GetUserRecentOrdersAsync(cancellationToken)
                .ConfigureAwait(false);

            // Orders are mapped one by one in the order received, so an empty response gives an
            // empty list; ToList builds the list before it is returned.
            return getUserRecentOrdersResult.Select(order => OrderMapper.ToDomain(order)).ToList();
        }

        public async Task<ReorderResult> ReorderFromRecentOrderAsync(
            CreateCartFromOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            // The core request is forwarded unchanged as the API body.
            var createCartFromOrderAsyncResult = await _frameworkClient
                .OrderingService
                .CreateCartFromOrderMethodAsync(request, cancellationToken)
                .ConfigureAwait(false);

            var cartResult = CartFromOrderResultMapper.ToDomain(createCartFromOrderAsyncResult);

            return cartResult;
        }
    }
}
