/*
 * Exposes a parameterless interaction that requests closing the redeem reward screen.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public interface IRedeemRewardMediator
    {
        Interaction CloseInteraction { get; }
    }
}
