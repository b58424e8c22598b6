/*
 * Copies coupon code, discount and description from the ICoupon shape into either a new platform
 * coupon type or the framework OrderCoupon.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class CouponMapper
    {
        public static T ToPlatform<T>(this ICoupon coupon) where T : ICoupon, new()
        {
            // Expects a non-null coupon, because unlike ToFramework this method does not check for
            // null.
            var couponModel = new T
            {
                CouponCode = coupon.CouponCode,
                Discount = coupon.Discount,
                Description = coupon.Description
            };

            return couponModel;
        }

        public static OrderCoupon ToFramework(this ICoupon coupon)
        {
            // A null coupon maps to null instead of an empty OrderCoupon.
            if (coupon is null)
            {
                return null;
            }

            var orderCoupon = new OrderCoupon(coupon.CouponCode, coupon.Discount, coupon.Description);

            return orderCoupon;
        }
    }
}
