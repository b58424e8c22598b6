/*
 * Routes the redeem-in-store screen's navigation. Initialize stores the screen's view model, and
 * Back and LearnMore hand that view model to the rewards navigation service as the screen to move
 * from, with LearnMore also passing the reward details to open.
 */
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore
{
    public class RedeemInStoreInteractor : IRedeemInStoreInteractor
    {
        private readonly IRewardsNavigationService _rewardsNavigationService;

        private RedeemInStoreViewModel _viewModel;

        public RedeemInStoreInteractor(IRewardsNavigationService rewardsNavigationService)
        {
            _rewardsNavigationService = rewardsNavigationService;
        }

        /// <summary>
        /// Must run before Back or LearnMore, because until then the stored view model is null.
        /// </summary>
        public virtual void Initialize(RedeemInStoreViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public virtual void Back()
        {
            _rewardsNavigationService.NavigateBack(_viewModel);
        }

        public virtual void LearnMore(RewardDetailsParameters parameters)
        {
            _rewardsNavigationService.NavigateToRewardDetails(_viewModel, parameters);
        }
    }
}
