using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
    /// <summary>
    /// Defines order coupon service.
    /// </summary>
    public interface IOrderCouponService
    {
        /// <summary>
        /// Applies coupon to order.
        /// </summary>
        /// <param name="request">Request model.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task to await <see cref="Models.Order"/>.</returns>
        Task<Models.Order> ApplyOrderCouponAsync(ApplyOrderCouponRequest request, CancellationToken cancellationToken = default );

        /// <summary>
        /// Removes coupon from order.
        /// </summary>
        /// <param name="request">Request param.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task to await <see cref="Models.Order"/>.</returns>
        Task<Models.Order> RemoveOrderCouponAsync(RemoveOrderCouponRequest request, CancellationToken cancellationToken = default);
    }
}
