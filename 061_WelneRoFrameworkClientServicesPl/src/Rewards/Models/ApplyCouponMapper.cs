/*
 * Builds any IApplyCoupon implementation from an ApplyCouponRequest, copying only CouponCode into
 * Code; a null request throws.
 */
using WelneRo.Framework.Core.Services.Loyalty.Coupon;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class ApplyCouponMapper
    {
        public static T ToPlatform<T>(this ApplyCouponRequest coupon)
            where T : IApplyCoupon, new() =>
            new T
            {
                Code = coupon.CouponCode
            };
    }
}
