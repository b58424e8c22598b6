/*
 * An immutable set of three loyalty figures fixed at construction. The code does not check them
 * against each other, so a balance below RequiredPointsMinimum is stored as given.
 */
namespace WelneRo.Framework.Domain.Loyalty
{
    /// <summary>
    /// The user's loyalty points and what they are worth.
    /// </summary>
    public class LoyaltyBalanceInfo
    {
        public LoyaltyBalanceInfo(int loyaltyPointsAccountBalance, int requiredPointsMinimum, int rewardAmount)
        {
            LoyaltyPointsAccountBalance = loyaltyPointsAccountBalance;
            RequiredPointsMinimum = requiredPointsMinimum;
            RewardAmount = rewardAmount;
        }

        public int LoyaltyPointsAccountBalance { get; private set; }

        public int RequiredPointsMinimum { get; private set; }

        public int RewardAmount { get; private set; }
    }
}
