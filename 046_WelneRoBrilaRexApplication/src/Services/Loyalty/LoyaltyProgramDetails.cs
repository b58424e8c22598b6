using System.Collections.Generic;
using WelneRo.Framework.Core.Services.Rewards.Models;

namespace WelneRo.BrilaRex.Application.Services.Loyalty
{
    /// <summary>
    /// What the loyalty program details screen shows: the points-to-currency rate, the points the
    /// user holds and the rewards points unlock.
    /// </summary>
    public class LoyaltyProgramDetails
    {
        public LoyaltyProgramDetails(double currencyExchangeRate, double loyaltyPoints, IReadOnlyCollection<UnlockableReward> unlockableRewards)
        {
            CurrencyExchangeRate = currencyExchangeRate;
            LoyaltyPoints = loyaltyPoints;
            UnlockableRewards = unlockableRewards;
        }

        public double CurrencyExchangeRate { get; }

        public double LoyaltyPoints { get; }

        public IReadOnlyCollection<UnlockableReward> UnlockableRewards { get; }
    }
}
