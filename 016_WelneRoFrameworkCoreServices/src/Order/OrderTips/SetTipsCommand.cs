/*
 * Sets a tip on an order by delegating to IOrderTipsService, after checking the request's order id
 * and the cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Infrastructure.Utils;
using FlexiMvvm;
using OrderModel = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public class SetTipsCommand : ISetTipsCommand
    {
        private readonly IOrderTipsService _orderTipsService;
        public SetTipsCommand(IOrderTipsService orderTipsService)
        {
            _orderTipsService = orderTipsService;
        }

        public async Task<OrderModel> InvokeAsync(SetTipsRequest request, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The order id check runs before the cancellation check: a null, empty or whitespace
            // id such as "  " throws BasketTransferException with the generic message.
            if (string.IsNullOrWhiteSpace(request.NotNull().OrderId))
                throw new BasketTransferException(Strings.Exception_Generic_Message);

            cancellationToken.ThrowIfCancellationRequested();

            return await _orderTipsService.SetTipsAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}
