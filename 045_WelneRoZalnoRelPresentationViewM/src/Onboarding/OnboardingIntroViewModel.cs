/*
 * Intro screen that asks whether to start onboarding now or later. Initialization marks onboarding
 * verification as pending in the user context. Continue records an analytics event and opens the
 * onboarding pager, passing this view model. Maybe later records its own event, clears the pending
 * flag and goes home.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    [UsedImplicitly]
    public class OnboardingIntroViewModel : LifecycleViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IUserContextService _userContextService;

        public OnboardingIntroViewModel(INavigationService navigationService, IUserContextService userContextService)
        {
            _navigationService = navigationService;
            _userContextService = userContextService;
        }

        public Command ContinueCommand => CommandProvider.Get(NavigateToOnboarding);
        public Command MaybeLaterCommand => CommandProvider.Get(NavigateToHome);

        public override void Initialize(bool recreated)
        {
            base.Initialize(recreated);
            // The flag is set on every initialization, including a recreated one. Only the
            // maybe-later path shown here clears it.
            _userContextService.SetPendingOnboardingVerifyFlag(true);
        }

        public void NavigateToOnboarding()
        {
            Analytics.Current.TrackOnboardingContinue();

            _navigationService.NavigateToOnboardingPager(this);
        }

        public void NavigateToHome()
        {
            Analytics.Current.TrackOnboardingMaybeLater();

            // The flag is cleared before navigating, so leaving through maybe later does not leave
            // onboarding marked as pending.
            _userContextService.SetPendingOnboardingVerifyFlag(false);
            _navigationService.NavigateToHome();
        }
    }
}
