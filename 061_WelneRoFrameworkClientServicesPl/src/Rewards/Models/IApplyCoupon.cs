/*
 * A coupon code string; Ordering.Models declares an interface with the same name.
 */
namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public interface IApplyCoupon
    {
        string Code { get; set; }
    }
}
