/*
 * Command that applies a coupon to an order and returns the resulting Order, with cancellation
 * optional.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public interface IApplyOrderCouponCommand
    {
        Task<Models.Order> InvokeAsync(ApplyOrderCouponRequest request, CancellationToken cancellationToken = default);
    }
}
