/*
 * A coupon code string; Rewards.Models declares an interface with the same name.
 */
namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface IApplyCoupon
    {
        string Code { get; set; }
    }
}
