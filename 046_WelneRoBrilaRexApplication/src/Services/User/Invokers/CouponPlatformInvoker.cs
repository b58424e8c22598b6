/*
 * Adapts a framework coupon request to the platform's apply-coupon call and maps the platform
 * balance it returns to the framework's LoyaltyBalance through the rewards mappers.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.BrilaRex.Application.Services.Rewards.Mappers;
using WelneRo.BrilaRex.Platform.Client.Services;
using WelneRo.BrilaRex.Platform.Client.Services.Platform;
using WelneRo.BrilaRex.Platform.Client.Services.Platform.Models;

namespace WelneRo.BrilaRex.Application.Services.User.Invokers
{
    /// <summary>
    /// Applies a coupon code through the platform and returns the loyalty balance that results.
    /// </summary>
    public class CouponPlatformInvoker : ICouponPlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public CouponPlatformInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<WelneRo.Framework.Core.Services.Rewards.Models.LoyaltyBalance> ApplyCouponAsync(ApplyCouponRequest request, CancellationToken cancellationToken)
        {
            // Only the coupon code is sent; nothing else on the request reaches the platform.
            var loyaltyBalance = await _platformClient.PlatformService
                .ApplyCouponMethodAsync(new ApplyCoupon { Code = request.CouponCode }, cancellationToken)
                .ConfigureAwait(false);

            // MapLoyaltyBalance from the rewards mappers does the conversion, so the shape of the
            // returned balance is defined there.
            return loyaltyBalance.MapLoyaltyBalance();
        }
    }
}
