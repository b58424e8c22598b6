/*
 * Copies a framework ApplyCartCoupon's code into a new object of the caller's chosen platform
 * coupon type.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ApplyCartCouponMapper
    {
        public static T ToPlatform<T>(this ApplyCartCoupon coupon) where T : IApplyCartCoupon, new()
        {
            return new T
            {
                Code = coupon.Code
            };
        }
    }
}
