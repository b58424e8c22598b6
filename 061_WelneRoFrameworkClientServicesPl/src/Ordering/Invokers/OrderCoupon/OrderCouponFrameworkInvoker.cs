/*
 * Adapts the core coupon operations to calls on the framework client's ordering service. Applying
 * sends the coupon code for a cart, and removing needs only the order id. Each method awaits the
 * remote call and converts the returned cart into a core Order with CartMapper. Both therefore
 * hand back the whole updated order rather than a status.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Core.Services.Order.OrderCreation;

using Order = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderCoupon
{
    public class OrderCouponFrameworkInvoker : IOrderCouponPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderCouponFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> CallApplyOrderCouponAsync(
            ApplyOrderCouponRequest request,
            CancellationToken cancellationToken)
        {
            // Only the coupon code is copied into the API body; nothing else from OrderCoupon is
            // sent.
            var apiRequest = new ApplyCartCoupon
            {
                Code = request.OrderCoupon.CouponCode,
            };

            var applyResult = await _frameworkClient
                .OrderingService
                .CartApplyCouponAsync(request.OrderId, apiRequest, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(applyResult);

            return result;
        }

        public async Task<Order> CallRemoveOrderCouponAsync(
            RemoveOrderCouponRequest request,
            CancellationToken cancellationToken)
        {
            // Removal sends the order id alone, with no coupon code, so the call does not name
            // which coupon to drop.
            var removeResult = await _frameworkClient
                .OrderingService
                .RemoveCouponAsync(request.OrderId, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(removeResult);

            return result;
        }
    }
}
