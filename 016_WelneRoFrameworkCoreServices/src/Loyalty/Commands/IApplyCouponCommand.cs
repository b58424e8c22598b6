/*
 * Command that applies a coupon request and returns the resulting LoyaltyBalance; both model types
 * come from the Loyalty.Coupon and Rewards.Models namespaces.
 */
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Rewards.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Loyalty.Commands
{
    public interface IApplyCouponCommand
    {
        Task<LoyaltyBalance> InvokeAsync( ApplyCouponRequest request, CancellationToken cancellationToken = default );
    }
}
