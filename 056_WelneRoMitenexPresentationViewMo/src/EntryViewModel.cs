/*
 * Picks the first screen shown after app startup by overriding the base view model's initial
 * navigation step. It checks in a fixed order, and the first check that decides stops the rest.
 * First comes the new-features screen, shown once per run on the first launch of an app version.
 * Next, a missing session goes straight to the side bar. Then Apple ID sign-in is checked for
 * non-guest users, and last the onboarding flag chooses between the side bar and the
 * preferred-location screen.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Logging;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using WelneRo.Mitenex.Presentation.Navigation;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.Mitenex.Presentation.ViewModels
{
    public class EntryViewModel : EntryViewModelBase
    {
        private readonly INavigationService _navigationService;
        private readonly ISessionInfoContainer _sessionInfoContainer;
        private readonly IApplicationContextService _applicationContextService;
        private readonly IVersionTracking _versionControl;
        private readonly IAppleService _appleService;
        private readonly ISuggestedSellService _suggestedSellService;
        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<EntryViewModel>();

        public EntryViewModel(IAppStartupService appStartupService,
                              INavigationService navigationService,
                              ISessionInfoContainer sessionInfoContainer,
                              IApplicationContextService applicationContextService,
                              IVersionTracking versionControl,
                              IOperationFactory operationFactory,
                              IAppleService appleService)
            : base(appStartupService, operationFactory)
        {
            // Each dependency is checked before any field is assigned, so a missing service fails
            // at construction rather than later during navigation.
            _ = navigationService ?? throw new ArgumentNullException(nameof(navigationService));
            _ = sessionInfoContainer ?? throw new ArgumentNullException(nameof(sessionInfoContainer));
            _ = applicationContextService ?? throw new ArgumentNullException(nameof(applicationContextService));
            _ = versionControl ?? throw new ArgumentNullException(nameof(versionControl));
            _ = appleService ?? throw new ArgumentNullException(nameof(appleService));

            _navigationService = navigationService;
            _sessionInfoContainer = sessionInfoContainer;
            _applicationContextService = applicationContextService;
            _versionControl = versionControl;
            _appleService = appleService;
        }

        protected override async Task NavigateToInitialScreenAsync()
        {
            // Both conditions must hold: this version is launched for the first time and the
            // screen was not already shown in this run.
            if (_versionControl.IsFirstLaunchForCurrentVersion
                && !_applicationContextService.IsNewFeaturesShownForCurrentRun())
            {
                _navigationService.NavigateToNewFeatures(this);
                // The flag is set right after navigating, so a repeated call in the same run skips
                // this branch and continues to the session checks.
                _applicationContextService.SetNewFeaturesAsShownForCurrentRun(shown: true);
                return;
            }

            var session = await _sessionInfoContainer.GetSessionInfoAsync();
            // With no session there is nothing to check, and the onboarding flag is not consulted.
            if (session == default)
            {
                _navigationService.NavigateToSideBar(this);
                return;
            }
            else if (!session.IsGuest && session.User?.IsSignedInByApple == true)
            {
                var hasAppleIdCredentialsBeenRevoked = await _appleService.CheckAppleIdCredentialsRevokedAsync();

                // Revoked credentials end the method without any navigation from here.
                if (hasAppleIdCredentialsBeenRevoked)
                {
                    return;
                }

                // Only Apple-signed-in users whose credentials are not revoked reach this call,
                // and they then fall through to the onboarding choice below.
                _appleService.StartAppleIdCredentialsStateHandlingIfNeeded();
            }

            // Guests, users who did not sign in with Apple, and Apple users with valid credentials
            // all end up here.
            var isOnboardingPassed = _applicationContextService.GetIsOnboardingPassed();
            if (isOnboardingPassed) { _navigationService.NavigateToSideBar(this); }
            else { _navigationService.NavigateToPreferredLocation(this); }
        }
    }
}
