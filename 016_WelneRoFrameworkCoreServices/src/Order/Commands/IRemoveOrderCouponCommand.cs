/*
 * Command that removes an order coupon through a RemoveOrderCouponRequest and returns the Order
 * model afterwards.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IRemoveOrderCouponCommand
    {
        Task<Models.Order> InvokeAsync(RemoveOrderCouponRequest request, CancellationToken cancellationToken = default);
    }
}
