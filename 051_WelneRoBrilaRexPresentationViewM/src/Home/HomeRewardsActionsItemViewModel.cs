/*
 * Turns the home screen's earn-points and my-rewards buttons into commands that log the button
 * label through Analytics.Current and then call IHomeRewardActionsInteractor. Init must first give
 * the interactor the host screen, which is held only weakly.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public class HomeRewardsActionsItemViewModel : ViewModel
    {
        private readonly WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;

        private readonly IHomeRewardActionsInteractor _interactor;

        public HomeRewardsActionsItemViewModel(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            IHomeRewardActionsInteractor homeRewardActionsInteractor)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(lifecycleViewModel);
            _interactor = homeRewardActionsInteractor;
        }

        /// <summary>
        /// Both commands come from CommandProvider.Get with a method group, so each press runs one
        /// of the private actions below.
        /// </summary>
        public Command EarnPointsCommand => CommandProvider.Get(EarnPointsAction);

        public Command MyRewardsCommand => CommandProvider.Get(MyRewardsAction);

        private void EarnPointsAction()
        {
            Analytics.Current.HomeButtons(Strings.EarnPoints_Button_Text);
            _interactor.EarnPoint();
        }

        private void MyRewardsAction()
        {
            Analytics.Current.HomeButtons(Strings.MyRewards_Button_Text);
            _interactor.NavigateToMyRewards();
        }

        internal void Init()
        {
            // The result of TryGetTarget is ignored, so if the host has been collected the
            // interactor receives null.
            _lifecycleViewModel.TryGetTarget(out var lifecycleViewModel);
            _interactor.Init(lifecycleViewModel);
        }
    }
}
