/*
 * Applies a coupon to the current order through the coupon service. When that order no longer
 * exists, it creates a replacement order from the stored ordering state and still fails. No retry
 * happens, so the caller gets the original OrderNotFoundException with a new order already in
 * place and must apply the coupon again.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class ApplyOrderCouponCommand : IApplyOrderCouponCommand
    {
        private readonly IOrderCouponService _orderCouponService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public ApplyOrderCouponCommand(
            IOrderCouponService orderCouponService,
            IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderCouponService = orderCouponService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }
        
        public async Task<Models.Order> InvokeAsync(ApplyOrderCouponRequest request, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderCouponService.ApplyOrderCouponAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                OrderingState.OrderingState orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
                // LocationId is passed through NotNull before .Value is read, so an ordering state
                // without a location fails here instead of creating an order.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService.Create().CreateOrderAsync(createOrderRequest, cancellationToken).ConfigureAwait(false);
                // The bare throw keeps the original exception and its stack trace; the order just
                // created is not returned.
                throw;
            }
        }
    }
}
