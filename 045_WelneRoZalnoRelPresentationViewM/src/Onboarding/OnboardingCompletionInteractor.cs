/*
 * Decides whether the app may continue past its onboarding checks, and requests navigation
 * elsewhere when it may not. With no session it opens the welcome screen and returns false. With a
 * session, a guest account passes at once. Otherwise, a pending migration verify opens the
 * migration loyalty point screen, and a pending onboarding verify opens onboarding. Each of those
 * returns false, and if neither is pending the result is true. Migration is checked before
 * onboarding, so a user with both pending sees migration first.
 */
using System.Threading.Tasks;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Services.UserContext;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Migration;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding
{
    /// <summary>
    /// <inheritdoc cref="IOnboardingCompletionInteractor"/>
    /// </summary>
    [UsedImplicitly]
    public class OnboardingCompletionInteractor : IOnboardingCompletionInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IUserService _userService;
        private readonly IUserContextService _userContextService;

        public OnboardingCompletionInteractor(
            INavigationService navigationService,
            IAuthenticationService authenticationService,
            IUserService userService,
            IUserContextService userContextService)
        {
            _navigationService = navigationService;
            _authenticationService = authenticationService;
            _userService = userService;
            _userContextService = userContextService;
        }
        
        /// <summary>
        /// True means the caller may carry on. False means a navigation has already been requested
        /// and the caller should stop.
        /// </summary>
        public async Task<bool> CheckIncompleteOnboardingAsync()
        {
            var isSessionCreated = await _authenticationService.IsSessionCreatedAsync();
            if (isSessionCreated)
            {
                // The guest check comes before the user context checks, so a guest is never sent
                // to migration or onboarding.
                var isGuestAccount = await _userService.IsGuestAsync();                
                if (isGuestAccount)
                {
                    return true;
                }

                // The out value is passed to the migration screen as IsOnboardingFlow.
                if (_userContextService.IsNotCompleteMigrationVerify(out var isOnboardingFlow))
                {
                    _navigationService.NavigateToMigrationLoyaltyPointVerify(new MigrationLoyaltyPointParameters
                    {
                        IsOnboardingFlow = isOnboardingFlow
                    });
                    return false;
                }

                if (_userContextService.IsNotCompletedOnboardingVerify())
                {
                    _navigationService.NavigateToOnboarding();
                    return false;
                }

                return true;
            }

            // This is reached only when no session exists.
            _navigationService.NavigateToWelcome();
            return false;
        }
    }
}
