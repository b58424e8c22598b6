/*
 * Rewards mediator exposing one interaction typed by RewardsModeItemType.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    public interface IRewardsMediator
    {
        Interaction<RewardsModeItemType> RequestChangeRewardsModeInteraction { get; }
    }
}
