/*
 * Sets when an order is to be picked up, using the TimeMode in the request to choose between an
 * as-soon-as-possible call and an advance-time call on the order service's pickup time part. A
 * blank order Id or an unsupported mode makes the call fail. If the service reports the order as
 * missing, a new order is built from the ordering state and the exception is then rethrown.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands

{
    public class SetPickupTimeCommand
    {
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public SetPickupTimeCommand(IOrderService orderService, IOrderingStateService orderingStateService)
        {
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order?> InvokeAsync(OrderPickupTime.SetPickupTimeRequest request, CancellationToken cancellationToken = default)
        {
            Models.Order? result = null;
            // A null, empty or whitespace OrderId throws before the try block, so it never causes
            // a new order to be created.
            if (string.IsNullOrWhiteSpace(request.OrderId))
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                if (request.TimeMode == TimeMode.Asap)
                {
                    result = await _orderService.PickupTime()
                                                .SetPickupTimeAsapAsync(request, cancellationToken)
                                                .ConfigureAwait(false);
                }
                else if (request.TimeMode == TimeMode.Advance)
                {
                    result = await _orderService.PickupTime()
                                                .SetPickupTimeAsync(request, cancellationToken)
                                                .ConfigureAwait(false);
                }
                else
                {
                    // Any TimeMode other than Asap or Advance ends here. This exception is not an
                    // OrderNotFoundException, so the catch below lets it pass without creating an
                    // order.
                    throw new InvalidOrderTimeException(Strings.Exception_PickupTimeMode_NotSupported, innerException: null);
                }
            }
            catch (OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                                               .ConfigureAwait(false);

                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value,
                                                                orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest, cancellationToken)
                    .ConfigureAwait(false);
                // Once the new order exists, the original exception is rethrown, so the call still
                // ends in failure.
                throw;
            }

            return result;
        }
    }
}
