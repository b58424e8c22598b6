/*
 * Hosts the onboarding flow. When constructed it registers itself with the mediator, and it
 * exposes two interactions for paging and skipping. It ends the flow by clearing the pending
 * onboarding-verify flag, then navigating to the outro screen.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Application.Services.UserContext;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    public class OnboardingViewModel : LifecycleViewModel
    {
        #region DI
        private readonly IOnboardingMediator _onboardingMediator;
        private readonly INavigationService _navigationService;
        private readonly IUserContextService _userContextService;

        #endregion

        #region Public
        public Interaction NextPageInteraction { get; } = new Interaction();
        public Interaction SkipOnboardingInteraction { get; } = new Interaction();
        #endregion

        public OnboardingViewModel(IOnboardingMediator onboardingMediator, INavigationService navigationService, IUserContextService userContextService)
        {
            _onboardingMediator = onboardingMediator;
            _navigationService = navigationService;
            _userContextService = userContextService;
            _onboardingMediator.SetOnboardingViewModel(this);
        }

        public void NavigateToOnboardingOutro()
        {
            // The flag is cleared before navigation, so it is already off when the outro screen
            // opens.
            _userContextService.SetPendingOnboardingVerifyFlag(false);
            _navigationService.NavigateToOnboardingOutro(this);
        }
    }
}
