using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards.RewardPoints
{
    /// <summary>
    /// One row of the loyalty program details: the points a reward needs and what it unlocks.
    /// </summary>
    public class LoyaltyProgramDetailsPointsItemViewModel : ViewModel
    {
        public LoyaltyProgramDetailsPointsItemViewModel(UnlockableReward reward)
        {
            PointsCount = string.Format(Strings.Rewards_PointsFormat, reward.PointsToUnlock);
            PointsDescription = reward.Name;
        }

        public string PointsCount { get; }

        public string PointsDescription { get; }
    }
}
