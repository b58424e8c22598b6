/*
 * Final onboarding screen. Its Done command records an onboarding completion event in analytics
 * and then navigates to the home screen.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    [UsedImplicitly]
    public class OnboardingOutroViewModel : LifecycleViewModel
    {
        private readonly INavigationService _navigationService;

        public OnboardingOutroViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }
        
        public Command DoneCommand => CommandProvider.Get(NavigateToHome);

        public void NavigateToHome()
        {
            // The event is tracked before the navigation is requested.
            Analytics.Current.TrackOnboardingComplete();

            _navigationService.NavigateToHome();
        }
    }
}
