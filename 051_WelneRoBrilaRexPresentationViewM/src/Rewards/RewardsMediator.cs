using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    /// <summary>
    /// Represents the rewards mediator.
    /// </summary>
    public class RewardsMediator : IRewardsMediator
    {
        /// <summary>
        /// Gets the interaction containing the type of selected rewards mode.
        /// </summary>
        public Interaction<RewardsModeItemType> RequestChangeRewardsModeInteraction { get; private set; } = new Interaction<RewardsModeItemType>();
    }
}
