/*
 * Adds a product to the current order, first fetching that order or creating one through the fetch
 * command. If the order service reports the order as not found, it creates a replacement order and
 * retries the add once against it. The request object is changed in place: its OrderId points at
 * whichever order the add was finally sent to.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class AddProductCommand : IAddProductCommand
    {
        private readonly IFetchCurrentOrCreateNewOrderCommand _fetchOrderCommand;
        private readonly IOrderRepository _orderRepository;
        private readonly IOrderService _orderService;

        public AddProductCommand(
            IOrderService orderService,
            IOrderRepository orderRepository,
            IFetchCurrentOrCreateNewOrderCommand fetchOrderCommand)
        {
            _fetchOrderCommand = fetchOrderCommand.NotNull();
            _orderService = orderService.NotNull();
            _orderRepository = orderRepository.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(OrderModification.AddProductRequest request, CancellationToken
            cancellationToken = default)
        {
            // Set by whichever add call completes; the success path and the recovery path both
            // assign it before it is returned.
            var result = (Models.Order)null;
            Models.Order currentOrder = await _fetchOrderCommand.InvokeAsync(new FetchOrCreateCurrentOrderRequest(),
                cancellationToken).ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();

            // Any OrderId the caller put on the request is replaced here, so callers need not set
            // it.
            request.OrderId = currentOrder.Id;

            try
            {
                result =
                    await _orderService.Products().AddProductAsync(request, cancellationToken).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }
            catch (OrderNotFoundException)
            {
                // The replacement order copies the location id and delivery info of the order that
                // was not found. The request is then resent once with the new id. A second
                // OrderNotFoundException, or any other error, propagates to the caller.
                Models.Order order = await _orderService.Create().CreateOrderAsync(new CreateOrderRequest(
                    currentOrder.RestaurantInfo.LocationId,
                    currentOrder.DeliveryInfo), cancellationToken).ConfigureAwait(false);

                request.OrderId = order.Id;

                result =
                    await _orderService.Products().AddProductAsync(request, cancellationToken).ConfigureAwait(false);
                cancellationToken.ThrowIfCancellationRequested();
            }

            return result;
        }
    }
}
