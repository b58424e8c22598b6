/*
 * Converts an API loyalty history into the core LoyaltyHistory model, mapping each event through
 * LoyaltyEventMapper.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class LoyaltyHistoryMapper
    {
        public static LoyaltyHistory ToFramework(this ILoyaltyHistory loyaltyHistory)
        {
            if (loyaltyHistory == null)
            {
                return null;
            }

            // A missing event list becomes an empty list, while null entries inside a present list
            // stay null.
            return new LoyaltyHistory()
            {
                LoyaltyEvents = loyaltyHistory.LoyaltyEvents?.Select(x => x.ToFramework()).ToList() ?? new System.Collections.Generic.List<LoyaltyEvent>()
            };
        }
    }
}
