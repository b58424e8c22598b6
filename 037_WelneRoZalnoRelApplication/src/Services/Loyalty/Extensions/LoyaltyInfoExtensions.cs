using System.Linq;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using ProfileLoyaltyHistory = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.LoyaltyHistory;
using ProfileReward = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.Reward;
using ProfileUnlockableReward = WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models.UnlockableReward;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty.Extensions
{
    /// <summary>
    /// Maps the profile's loyalty balance and history into the app's loyalty models.
    /// </summary>
    public static class LoyaltyInfoExtensions
    {
        public static OfferInfo ToOfferInfo(this ProfileReward reward) =>
            new OfferInfo(reward.Id, reward.Name, reward.TermsAndConditions, reward.ImageUrl, reward.CreatedDate,
                reward.StartDate, reward.EndDate, reward.Tag, reward.DisplayEndDate);

        public static RewardInfo ToRewardInfo(this ProfileUnlockableReward reward) =>
            new RewardInfo(reward.Id, reward.Name, reward.Description, reward.ImageUrl, reward.PointsToUnlock);

        /// <summary>
        /// The event types of both models are declared in the same order.
        /// </summary>
        public static LoyaltyHistory ToDomain(this ProfileLoyaltyHistory history) =>
            new LoyaltyHistory(history.LoyaltyEvents?.Select(e =>
                new LoyaltyEvent(e.Date, e.Description, e.EventTitle, (LoyaltyEventType)(int)e.EventType, e.EventValue)));
    }
}
