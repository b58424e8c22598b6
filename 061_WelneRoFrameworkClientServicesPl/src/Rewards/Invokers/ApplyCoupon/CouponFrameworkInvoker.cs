/*
 * Applies a loyalty coupon through the framework client's rewards service and converts the
 * response into a domain LoyaltyBalance. The client is supplied once through the constructor and
 * used for every call.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Client.Services.Platform.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Invokers.ApplyCoupon
{
    public class CouponFrameworkInvoker : ICouponPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public CouponFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<LoyaltyBalance?> ApplyCouponAsync(ApplyCouponRequest request, CancellationToken cancellationToken)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context. The cancellation token is passed straight to the rewards
            // service.
            var response = await _frameworkClient
                .RewardsService
                .ApplyCouponAsync(request, cancellationToken)
                .ConfigureAwait(false);

            // A null response becomes a null balance.
            return response?.ToDomain();
        }
    }
}
