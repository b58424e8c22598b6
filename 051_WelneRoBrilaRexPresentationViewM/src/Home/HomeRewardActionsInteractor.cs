/*
 * Turns the home screen's reward actions into navigation, using the view model given to Init as
 * the source of every navigation. Init must run before EarnPoint or NavigateToMyRewards, because
 * both pass the stored view model on. Earning points goes through the rewards navigation service,
 * and my rewards goes through the app navigation with default RewardsParameters.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    /// <inheritdoc />
    public class HomeRewardActionsInteractor : IHomeRewardActionsInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardsNavigation;
        /// <summary>
        /// Set only by Init, and null until Init has run.
        /// </summary>
        private ILifecycleViewModel _lifecycleViewModel;

        public HomeRewardActionsInteractor(INavigationService navigationService, IRewardsNavigationService rewardsNavigation)
        {
            _navigationService = navigationService;
            _rewardsNavigation = rewardsNavigation;
        }

        public void Init(ILifecycleViewModel lifecycleViewModel)
        {
            _lifecycleViewModel = lifecycleViewModel;
        }

        public void EarnPoint()
        {
            _rewardsNavigation.NavigateToEarnPoints(_lifecycleViewModel);
        }

        public void NavigateToMyRewards()
        {
            _navigationService.NavigateToRewards(_lifecycleViewModel, new RewardsParameters());
        }
    }
}
