/*
 * Holds the coupon code string to apply to a cart.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IApplyCartCoupon
    {
        string Code { get; set; }
    }
}
