/*
 * Backs the unauthorized screen, whose single action sends the user to the welcome screen.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Unauthorized
{
    using FlexiMvvm.Commands;
    using FlexiMvvm.ViewModels;
    using WelneRo.ZalnoRel.Presentation.Navigation;

    public class UnauthorizedViewModel : LifecycleViewModel
    {
        #region Fields

        private readonly INavigationService _navigationService;

        #endregion

        #region Constructors

        public UnauthorizedViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter asks CommandProvider for the command on every read. The wrapped GoToWelcome
        /// only delegates to the navigation service.
        /// </summary>
        public Command GoToWelcomeCommand => CommandProvider.Get(GoToWelcome);

        #endregion

        #region Methods

        private void GoToWelcome()
        {
            _navigationService.NavigateToWelcome();
        }

        #endregion
    }
}
