/*
 * Handles the add-to-basket screen's back action by navigating back from the lifecycle view model
 * stored by Initialize. Calling Back before Initialize passes null to the navigation service.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp
{
    public class RedeemInAppAddToBasketInteractor : IRedeemInAppAddToBasketInteractor
    {
        private readonly IRewardsNavigationService _navigationService;
        private ILifecycleViewModel _viewModel;

        public RedeemInAppAddToBasketInteractor(IRewardsNavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void Initialize(ILifecycleViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void Back()
        {
            _navigationService.NavigateBack(_viewModel);
        }
    }
}
