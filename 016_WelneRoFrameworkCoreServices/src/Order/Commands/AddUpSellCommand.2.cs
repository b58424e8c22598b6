/*
 * Adds up-sell items to the user's current order. It first fetches or creates the current order
 * and writes that order's id into the request. It then passes the request to the up-sell service.
 * If the service throws OrderNotFoundException, it creates a new order with the old order's
 * restaurant location and delivery info and retries once under the new id. Cancellation is checked
 * after each service call returns.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class AddUpSellCommand : IAddUpSellsCommand
    {
        private readonly IFetchCurrentOrCreateNewOrderCommand _fetchOrderCommand;
        private readonly IOrderRepository _orderRepository;
        private readonly IOrderService _orderService;
        private readonly IOrderUpSellService _upSellService;

        public AddUpSellCommand(
            IOrderService orderService,
            IOrderUpSellService upSellService,
            IOrderRepository orderRepository,
            IFetchCurrentOrCreateNewOrderCommand fetchOrderCommand)
        {
            _fetchOrderCommand = fetchOrderCommand.NotNull();
            _orderService = orderService.NotNull();
            _upSellService = upSellService.NotNull();
            _orderRepository = orderRepository.NotNull();
        }

        public async Task<CheckoutOrder> InvokeAsync(AddUpSellRequest request, CancellationToken cancellationToken = default)
        {
            CheckoutOrder result = null;

            var currentOrder = await _fetchOrderCommand.InvokeAsync(
                new FetchOrCreateCurrentOrderRequest(), cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            // Overwrites the caller's request object in place, so any OrderId the caller set is
            // ignored and the request leaves with the id actually used.
            request.OrderId = currentOrder.Id;
            try
            {
                result = await _upSellService
                    .CallAddUpSellsAsync(request, cancellationToken)
                    .ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }
            catch (OrderNotFoundException)
            {
                // The retry is not guarded: if the second call also fails, including with another
                // OrderNotFoundException, that exception reaches the caller.
                var createdOrder = await _orderService.Create().CreateOrderAsync(
                    new CreateOrderRequest(
                        currentOrder.RestaurantInfo.LocationId,
                        currentOrder.DeliveryInfo),
                    cancellationToken).ConfigureAwait(false);

                request.OrderId = createdOrder.Id;
                result = await _upSellService
                    .CallAddUpSellsAsync(request, cancellationToken)
                    .ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }

            return result;
        }
    }
}
