/*
 * Picks the first screen shown at app start-up and records the runtime platform in the application
 * context. NavigateToInitialScreenAsync is the override the base start-up view model calls. It
 * tests, in order, the new-rewards screen for a fresh version, then the stored session, then
 * onboarding state. The application context service is shared state: it remembers whether new
 * features were shown this run and whether onboarding was passed.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.AppStartup;
using WelneRo.Framework.Core.Services.ApplicationContext;
using WelneRo.Framework.Core.Services.Apple;
using WelneRo.Framework.Core.Services.Authentication;
using WelneRo.Framework.Logging;
using WelneRo.Framework.SuggestedSell;
using WelneRo.Framework.User.Session;
using WelneRo.Framework.Views;
using WelneRo.BrilaRex.Presentation.Navigation;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials.Interfaces;

namespace WelneRo.BrilaRex.Presentation.ViewModels
{
	public sealed class EntryViewModel : EntryViewModelBase
	{
		private readonly INavigationService _navigationService;
		private readonly ISessionInfoContainer _sessionInfoContainer;
		private readonly IApplicationContextService _applicationContextService;
		private readonly IVersionTracking _versionTracking;
		private readonly IAppleService _appleService;
		private readonly ISuggestedSellService _suggestedSellService;
		private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<EntryViewModel>();

		public EntryViewModel(
			IAppStartupService appStartupService,
			INavigationService navigationService,
			ISessionInfoContainer sessionInfoContainer,
			IApplicationContextService applicationContextService,
			IVersionTracking versionTracking,
			IOperationFactory operationFactory,
			IAppleService appleService,
			ISuggestedSellService suggestedSellService)
			: base(appStartupService, operationFactory)
		{
			// Each dependency is checked here. The app startup service and operation factory go to
			// the base constructor unchecked by this class.
			if (navigationService is null)
			{
				throw new ArgumentNullException(nameof(navigationService));
			}

			if (sessionInfoContainer is null)
			{
				throw new ArgumentNullException(nameof(sessionInfoContainer));
			}

			if (applicationContextService is null)
			{
				throw new ArgumentNullException(nameof(applicationContextService));
			}

			if (versionTracking is null)
			{
				throw new ArgumentNullException(nameof(versionTracking));
			}

			if (appleService is null)
			{
				throw new ArgumentNullException(nameof(appleService));
			}

			if (suggestedSellService is null)
			{
				throw new ArgumentNullException(nameof(suggestedSellService));
			}

			_navigationService = navigationService;
			_sessionInfoContainer = sessionInfoContainer;
			_applicationContextService = applicationContextService;
			_versionTracking = versionTracking;
			_appleService = appleService;
			_suggestedSellService = suggestedSellService;
		}

		/// <summary>
		/// Checks run in order and the first match wins. Example: on the first launch of a new
		/// version with the flag unset, this goes to New Rewards and returns. A later call in the
		/// same run skips that step and moves on to the session check.
		/// </summary>
		protected override async Task NavigateToInitialScreenAsync()
		{
			if (_versionTracking.IsFirstLaunchForCurrentVersion && !_applicationContextService.IsNewFeaturesShownForCurrentRun())
			{
				_navigationService.NavigateToNewRewards();
				// The flag is set after navigating so later calls in this run do not show the
				// rewards screen again.
				_applicationContextService.SetNewFeaturesAsShownForCurrentRun(true);

				return;
			}

			// Any exception from the session lookup is caught and discarded, which leaves this
			// null and sends the user to Welcome, the same as having no session.
			SessionInfo? sessionInfo = null;
			try
			{
				sessionInfo = await _sessionInfoContainer.GetSessionInfoAsync();
			}
			catch (Exception)
			{
			}

			// With a session, a passed onboarding goes to Main with no extra argument; otherwise
			// the user goes to Onboarding.
			if (sessionInfo is null)
			{
				_navigationService.NavigateToWelcome(this);
			}
			else if (_applicationContextService.GetIsOnboardingPassed(false))
			{
				_navigationService.NavigateToMain(this, null);
			}
			else
			{
				_navigationService.NavigateToOnboarding(this);
			}
		}

		public void SetCurrentPlatform(string platform)
		{
			// Stored under the fixed key "RuntimePlatform" so other code can read it from the same
			// application context.
			_applicationContextService.SetValue<string>("RuntimePlatform", platform);
		}
	}
}
