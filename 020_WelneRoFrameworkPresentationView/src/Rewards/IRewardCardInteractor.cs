using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    /// <summary>
    /// Defines the contract for Reward Card interactor.
    /// </summary>
    public interface IRewardCardInteractor : IRewardInteractor<ILifecycleAwareViewModel>
    {
        /// <summary>
        /// Opens reward details.
        /// </summary>
        /// <param name="parameters"> Reward details parameters. </param>
        void MoreDetails(RewardDetailsParameters parameters);
    }
}
