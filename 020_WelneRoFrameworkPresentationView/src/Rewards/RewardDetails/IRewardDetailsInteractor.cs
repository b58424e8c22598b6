/*
 * Adds back navigation to the shared reward actions, bound to RewardDetailsViewModel.
 */
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;

namespace WelneRo.Framework.Presentation.Views.Rewards.RewardDetails
{
    public interface IRewardDetailsInteractor : IRewardInteractor<RewardDetailsViewModel>
    {
        void Back();
    }
}
