/*
 * A coupon code with its discount amount and description text.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICoupon
    {
        string CouponCode { get; set; }
        double Discount { get; set; }
        string Description { get; set; }

    }
}
