/*
 * Converts order-service loyalty models into checkout models: a reward becomes offer info and an
 * unlockable reward becomes reward info, with fields copied into the constructors by position.
 */
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Extensions
{
    public static class CheckoutLoyaltyInfoExtensions
    {
        public static CheckoutOfferInfo ToOfferInfo(this Reward reward)
        {
            // A null reward yields an empty model instead of null, so callers need no null check.
            if (reward == null)
            {
                return new CheckoutOfferInfo();
            }

            // Arguments are positional, so their order must match the CheckoutOfferInfo
            // constructor's parameter order.
            return new CheckoutOfferInfo(reward.Id, reward.Name, reward.TermsAndConditions, reward.Value, reward.IsApplied, reward.QuantityAvailable, reward.QuantityApplied, reward.Image, reward.ExpirationDate, reward.DisplayEndDate);
        }

        public static CheckoutRewardInfo ToRewardInfo(this UnlockableReward unlockableReward)
        {
            if (unlockableReward == null)
            {
                // As with offers, a null source gives an empty model rather than null.
                return new CheckoutRewardInfo();
            }

            return new CheckoutRewardInfo(unlockableReward.Id, unlockableReward.Name, unlockableReward.Description, unlockableReward.PointsToUnlock, unlockableReward.Image, unlockableReward.IsApplied);
        }
    }
}
