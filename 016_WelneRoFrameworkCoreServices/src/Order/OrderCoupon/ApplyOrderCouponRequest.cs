/*
 * Carries the order id and the coupon to apply, both fixed at construction, as input to
 * ApplyOrderCouponAsync.
 */
namespace WelneRo.Framework.Core.Services.Order.OrderCoupon
{
    public class ApplyOrderCouponRequest
    {
        public ApplyOrderCouponRequest(string orderId, Models.OrderCoupon orderCoupon)
        {
            OrderId = orderId;
            OrderCoupon = orderCoupon;
        }

        public string OrderId { get; }

        public Models.OrderCoupon OrderCoupon { get; }
    }
}
