/*
 * Platform call that applies a coupon; unlike the service method, its cancellation token has no
 * default and must be passed.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.Coupon
{
    public interface ICouponPlatformInvoker
    {
        Task<LoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest request, CancellationToken cancellationToken);
    }
}
