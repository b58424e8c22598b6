/*
 * Handles deep links for the "account" target by opening the main screen with nested parameters
 * that lead to the account screen. TryHandleAsync asks the onboarding interactor first and
 * navigates only when that check returns true. CreateNavigationParameters builds the parameter
 * chain Main, then Home, then Account that the navigation service receives.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account
{
    public sealed class AccountDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        /// <summary>
        /// Passed to the base constructor as the target name this handler is registered under.
        /// </summary>
        private const string Target = "account";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public AccountDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ??
                throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        /// <summary>
        /// Reports the link as handled by returning true whether or not navigation took place; a
        /// null link throws before any await.
        /// </summary>
        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured synchronization context, so
            // NavigateToMain runs on the same context the call started from.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var navigationParameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(navigationParameters);
            }

            return true;
        }
 
         /// <summary>
         /// Builds a fresh, empty AccountParameters on each call and wraps it in Home and then Main
         /// parameters, so the main screen can forward down to the account screen.
         /// </summary>
         public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
         {
            if (deepLink is null)
            {
                 throw new ArgumentNullException(nameof(deepLink));
            }

            var accountParameters = new AccountParameters();
            var homeParameters = new HomeParameters { AccountParameters = accountParameters };
            return new MainViewModelParameters { HomeParameters = homeParameters };
        }
    }
}
