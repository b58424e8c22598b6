using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.Navigation
{
    /// <summary>
    /// Service to navigate from deep links to main view-model.
    /// </summary>
    public interface IDeepLinksNavigationService
    {
        /// <summary>
        /// Navigates to main view-model.
        /// </summary>
        /// <param name="parameters">Navigation parameters.</param>
        void NavigateToMain(MainViewModelParameters parameters);
    }
}
