/*
 * Holds a loyalty account's point balance, minimum required points and reward amount, all set once
 * by the constructor, plus a reward list exposed read-only and replaceable only from within the
 * assembly via SetRewards.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;

namespace WelneRo.ZalnoRel.Application.Services.Loyalty
{
  public class LoyaltyBalanceInfo
  {
    private readonly List<RewardInfo> _rewards = new List<RewardInfo>();

    public LoyaltyBalanceInfo(int loyaltyPointsAccountBalance, int requiredPointsMinimum, int rewardAmount)
    {
      LoyaltyPointsAccountBalance = loyaltyPointsAccountBalance;
      RequiredPointsMinimum = requiredPointsMinimum;
      RewardAmount = rewardAmount;
    }

    public int LoyaltyPointsAccountBalance { get; private set; }

    public int RequiredPointsMinimum { get; private set; }

    public int RewardAmount { get; private set; }

    public IReadOnlyCollection<RewardInfo> Rewards => _rewards;

    internal void SetRewards(IEnumerable<RewardInfo> rewards)
    {
      // Clearing first makes each call replace the previous rewards, and a null argument leaves
      // the list empty.
      _rewards.Clear();
      var rewardInfos = rewards?.ToList() ?? Enumerable.Empty<RewardInfo>();
      if (rewardInfos.Any())
      {
        _rewards.AddRange(rewardInfos);
      }
    }
  }
}
