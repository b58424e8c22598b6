/*
 * Platform calls that apply or remove an order coupon, each returning the resulting Order; both
 * require a cancellation token, unlike the service methods.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
    public interface IOrderCouponPlatformInvoker
    {
        Task<Models.Order> CallApplyOrderCouponAsync(ApplyOrderCouponRequest request, CancellationToken cancellationToken);

        Task<Models.Order> CallRemoveOrderCouponAsync(RemoveOrderCouponRequest request, CancellationToken cancellationToken);
    }
}
