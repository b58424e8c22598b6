/*
 * Reward kinds; values follow declaration order, so the default value is SpecialOffer, not
 * Unknown.
 */
namespace WelneRo.Framework.Core.Services.Rewards.Models
{
    public enum RewardType
    {
        SpecialOffer,
        UnlockableReward,
        Unknown,
        Coupon,
        Basket,
        Custom
    }
}
