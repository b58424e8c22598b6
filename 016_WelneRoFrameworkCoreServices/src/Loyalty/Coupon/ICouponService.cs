/*
 * Service contract that applies a coupon and returns the updated LoyaltyBalance, with cancellation
 * optional.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.Coupon
{
    public interface ICouponService
    {
        Task<LoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest request, CancellationToken cancellationToken = default);
    }
}
