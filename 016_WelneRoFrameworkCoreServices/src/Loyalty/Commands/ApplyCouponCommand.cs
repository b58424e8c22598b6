/*
 * Applies a coupon by forwarding the request to the coupon service and returns the loyalty balance
 * that service produces.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Core.Services.Loyalty.Commands
{
    public class ApplyCouponCommand : IApplyCouponCommand
    {
        #region Constructors

        public ApplyCouponCommand(ICouponService couponService)
        {
            // Registration supplies the container's singleton ICouponService here.
            _couponService = couponService;
        }

        #endregion

        #region IApplyCouponCommand impl

        /// <inheritdoc />
        public async Task<LoyaltyBalance> InvokeAsync(ApplyCouponRequest request, CancellationToken cancellationToken = default)
        {
            // Fails fast on cancellation before the service call, which also receives the same
            // token.
            cancellationToken.ThrowIfCancellationRequested();
            
            return await _couponService.ApplyCouponAsync(request, cancellationToken).ConfigureAwait(false);
        }

        #endregion

        #region Properties   

        private readonly ICouponService _couponService;        

        #endregion
    }
}
