/*
 * Chooses the first screen shown at startup by checking the stored session and user state, then
 * calling exactly one navigation method. Without a session the user goes to the welcome screen. A
 * guest session is discarded and also leads there. For a signed-in user who is not a guest, an
 * unfinished migration check takes precedence over unfinished onboarding, and the user reaches the
 * home screen only when both are done.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels
{
    #region Using Directives

    using System.Threading.Tasks;
    using WelneRo.Framework.AppStartup;
    using WelneRo.Framework.Views;
    using WelneRo.ZalnoRel.Application.Services.Authentication;
    using WelneRo.ZalnoRel.Application.Services.User;
    using WelneRo.ZalnoRel.Application.Services.UserContext;
    using WelneRo.ZalnoRel.Presentation.Navigation;
    using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
    using FlexiMvvm.Operations;

    #endregion
    /// <summary>
    /// The base constructor receives the startup service and the operation factory. This class adds
    /// the services it needs to decide on the route.
    /// </summary>
    public sealed class EntryViewModel : EntryViewModelBase
    {
       #region Fields

        private readonly INavigationService _navigationService;
        private readonly IUserContextService _userContextService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IUserService _userService;

        #endregion

        #region Constructors

        public EntryViewModel(
            IAppStartupService appStartupService,
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IUserContextService userContextService,
            IUserService userService,
            IOperationFactory operationFactory)
            : base(appStartupService, operationFactory)
        {
            _navigationService = navigationService;
            _userContextService = userContextService;
            _authenticationService = authenticationService;
            _userService = userService;
        }

        #endregion

        #region Methods

        protected override async Task NavigateToInitialScreenAsync()
        {
            // Without a created session, no user queries are made and control goes straight to the
            // welcome screen in the else branch.
            if (await _authenticationService.IsSessionCreatedAsync())
            {
                if (await _userService.IsGuestAsync())
                {
                    // The guest session is cleared before navigating, so the welcome screen starts
                    // without it. The return keeps the migration and onboarding checks below from
                    // running for a guest.
                    await _authenticationService.ClearSessionAsync();

                    _navigationService.NavigateToWelcome();

                    return;
                }

                // The out value tells whether the pending migration check came from the onboarding
                // flow, and it is passed to the migration screen as IsOnboardingFlow. Onboarding
                // is only checked once the migration check is complete.
                if (_userContextService.IsNotCompleteMigrationVerify(out var fromOnboardingFlow))
                {
                    _navigationService.NavigateToMigrationLoyaltyPointVerify(
                        this,
                        new MigrationLoyaltyPointParameters
                        {
                            IsOnboardingFlow = fromOnboardingFlow
                        });
                }
                else if (_userContextService.IsNotCompletedOnboardingVerify())
                {
                    _navigationService.NavigateToOnboarding();
                }
                else
                {
                    _navigationService.NavigateToHome();
                }
            }
            else
            {
                _navigationService.NavigateToWelcome();
            }
        }

        #endregion
    }
}
