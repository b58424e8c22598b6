/*
 * Removes a coupon from an order through the order coupon service and returns the updated order.
 * If the service reports the order as missing, a new order is created from the location and
 * delivery details in the ordering state. The same exception is then rethrown, so the caller sees
 * the removal fail while a usable order now exists.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class RemoveOrderCouponCommand : IRemoveOrderCouponCommand
    {
        private readonly IOrderCouponService _orderCouponService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public RemoveOrderCouponCommand(IOrderCouponService orderCouponService, IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderCouponService = orderCouponService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(RemoveOrderCouponRequest request, CancellationToken cancellationToken = default)
        {
            // A cancelled token stops the call before the coupon service is reached.
            cancellationToken.ThrowIfCancellationRequested();
            try
            {
                return await _orderCouponService.RemoveOrderCouponAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch(OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                .ConfigureAwait(false);

                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest, cancellationToken)
                    .ConfigureAwait(false);
                // The bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
    }
}
