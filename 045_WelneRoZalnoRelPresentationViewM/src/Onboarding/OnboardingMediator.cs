/*
 * Lets onboarding pages reach the host onboarding view model without keeping it alive. It holds a
 * weak reference to the registered host and forwards next and skip requests by raising that host's
 * interactions.
 */
using System;
using FlexiMvvm;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    public class OnboardingMediator : IOnboardingMediator
    {
        /// <summary>
        /// The reference is weak, so the mediator does not extend the host's lifetime.
        /// </summary>
        private WeakReference<OnboardingViewModel> _onboardingViewModelWeakReference;

        public void SetOnboardingViewModel(OnboardingViewModel onboardingViewModel)
        {
            // A later call replaces any earlier registration.
            _onboardingViewModelWeakReference = new WeakReference<OnboardingViewModel>(onboardingViewModel);
        }

        public void NavigateToNextPage()
        {
            // The null-conditional chain turns the call into a no-op when nothing was registered
            // or any step yields null.
            _onboardingViewModelWeakReference
                ?.GetTarget()
                ?.NextPageInteraction
                ?.RaiseRequested();
        }

        public void SkipOnboarding()
        {
            _onboardingViewModelWeakReference
                ?.GetTarget()
                ?.SkipOnboardingInteraction
                ?.RaiseRequested();
        }
    }
}
