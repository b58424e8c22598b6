namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    /// <summary>
    /// Mediator for sharing data between onboarding view-models.
    /// </summary>
    public interface IOnboardingMediator
    {
        /// <summary>
        /// Set this before NavigateToNextPage or SkipOnboarding, which act on the registered
        /// view-model.
        /// </summary>
        void SetOnboardingViewModel(OnboardingViewModel onboardingViewModel);

        void NavigateToNextPage();

        void SkipOnboarding();
    }
}
