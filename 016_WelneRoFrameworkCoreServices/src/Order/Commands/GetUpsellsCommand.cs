/*
 * Looks up upsell items for the current order. The order is fetched or created with a default
 * request, and its Id then drives the upsell query.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;
using WelneRo.Framework.Ordering.Upsells;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class GetUpsellsCommand : IGetUpsellsCommand
    {
        private readonly IOrderService _orderService;
        private readonly IFetchCurrentOrCreateNewOrderCommand _fetchOrderCommand;

        public GetUpsellsCommand(IOrderService orderService, IFetchCurrentOrCreateNewOrderCommand fetchOrderCommand)
        {
            _orderService = orderService.NotNull();
            _fetchOrderCommand = fetchOrderCommand.NotNull();
        }

        public async Task<IReadOnlyCollection<UpsellItem>> InvokeAsync(CancellationToken cancellationToken = default)
        {

            // A default request has ForceUpdate and Validate set to false, so a fresh cached order
            // is used without a reload.
            var order = await _fetchOrderCommand.InvokeAsync(new FetchOrCreateCurrentOrderRequest(), cancellationToken).ConfigureAwait(false);

            cancellationToken.ThrowIfCancellationRequested();

            var request = new GetUpsellsRequest(order.Id);

            var result = await _orderService.UpSell()
                          .GetUpsellsAsync(request, cancellationToken)
                          .ConfigureAwait(false);

            // This second check makes a call that was cancelled during the query throw instead of
            // returning the result it already has.
            cancellationToken.ThrowIfCancellationRequested();

            return result;
        }
    }
}
