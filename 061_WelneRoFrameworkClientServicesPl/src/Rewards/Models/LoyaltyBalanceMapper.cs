/*
 * Builds the domain LoyaltyBalance from an API balance by mapping its account balance, its reward
 * list and its unlockable reward list.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Loyalty.Models;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.Framework.Client.Services.Platform.Rewards.Models
{
    public static class LoyaltyBalanceMapper
    {
        public static LoyaltyBalance ToDomain(this ILoyaltyBalance loyaltyBalance)
        {
            if (loyaltyBalance == null) return null;

            // Each part is mapped only when present, so a null Rewards list gives null
            // specialOffers rather than an empty list, and the same holds for the other two parts.
            return new LoyaltyBalance(
                         accountBalance: loyaltyBalance.AccountBalance?.ToDomain(),
                         specialOffers: loyaltyBalance.Rewards?.Select(x => x.ToDomain()).ToList(),
                         unlockableRewards: loyaltyBalance.UnlockableRewards?.Select(x => x.ToDomain()).ToList());
        }
    }
}
