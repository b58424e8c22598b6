using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    /// <summary>
    ///     Class for checking onboarding completion is required.
    /// </summary>
    public interface IOnboardingCompletionInteractor
    {
        /// <summary>
        ///     Check if onboarding completion is required and onboarding should not be skipped.
        /// </summary>
        /// <returns>true if onboarding completion is required and onboarding should not be skipped; otherwise false.</returns>
        Task<bool> CheckIncompleteOnboardingAsync();
    }
}
