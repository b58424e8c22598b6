/*
 * Rebuilds a cart from a past order by handing the request and token to the order history service.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderHistory;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class ReorderCommand : IReorderCommand
    {
        private readonly IOrderHistoryService _orderHistoryService;

        public ReorderCommand(IOrderHistoryService orderHistoryService)
        {
            _orderHistoryService = orderHistoryService;
        }

        public Task<ReorderResult> InvokeAsync(CreateCartFromOrderRequest request,
                                               CancellationToken cancellationToken = default)
        {
            // There is no await here, so the service's task is handed straight back to the caller.
            return _orderHistoryService.ReorderFromRecentOrderAsync(request, cancellationToken);
        }
    }
}
