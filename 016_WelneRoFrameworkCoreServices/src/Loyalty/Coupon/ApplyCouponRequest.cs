/*
 * Immutable request that carries the coupon code CouponService hands to the platform invoker.
 */
namespace WelneRo.Framework.Core.Services.Loyalty.Coupon
{
    public class ApplyCouponRequest
    {
        public ApplyCouponRequest(string couponCode)
        {
            CouponCode = couponCode;
        }

        public string CouponCode { get; }
    }
}
