/*
 * Home reward actions contract, not extending IInteractor; Init takes an ILifecycleViewModel.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Home
{
    public interface IHomeRewardActionsInteractor
    {
        void Init(ILifecycleViewModel lifecycleViewModel);

        void EarnPoint();

        void NavigateToMyRewards();
    }
}
