/*
 * Sets delivery info on an order through the order service and rejects a blank order id up front.
 * If the service reports OrderNotFoundException, a new order is created from the stored ordering
 * state's location and delivery info, and the exception is rethrown. The caller learns of the
 * failure, while a fresh order is left in place.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class SetDeliveryInfoCommand : ISetDeliveryInfoCommand
    {
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public SetDeliveryInfoCommand(IOrderService orderService, IOrderingStateService orderingStateService)
        {
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(SetDeliveryInfoRequest request,
            CancellationToken cancellationToken = default)
        {
            // This throw sits outside the try, so a blank id produces no replacement order.
            if (string.IsNullOrWhiteSpace(request.OrderId))
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderService.OrderTransfer()
                    .SetDeliveryInfoAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);

                // The new order takes its delivery info from the ordering state, not from the
                // request that failed.
                var createOrderRequest = new CreateOrderRequest(
                    orderingState.LocationId.NotNull().Value,
                    orderingState.DeliveryInfo
                );
                await _orderService.Create().CreateOrderAsync(createOrderRequest, cancellationToken).ConfigureAwait(false);

                // If CreateOrderAsync throws, its exception reaches the caller in place of the
                // original OrderNotFoundException.
                throw;
            }
        }
    }
}
