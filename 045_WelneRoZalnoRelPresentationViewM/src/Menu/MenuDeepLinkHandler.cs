/*
 * Handles a menu deep link: it runs an onboarding check and, when that check returns true, sends
 * the user to the main screen with menu parameters. The constructor passes the target name "menu"
 * to the base class and rejects null services. TryHandleAsync runs the check and the navigation,
 * and CreateNavigationParameters builds the parameters it hands on.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Menu
{
    public sealed class MenuDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "menu";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public MenuDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                          throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ?? throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        /// <summary>
        /// Reports the link as handled in every case, even when the check returns false and no
        /// navigation takes place.
        /// </summary>
        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var isHandled = true;

            // ConfigureAwait(true) resumes on the captured context, so NavigateToMain is called on
            // that context rather than on a pool thread.
            var isOnboardingComplete = await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true);
            if (isOnboardingComplete)
            {
                var mainParameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(mainParameters);
            }

            return isHandled;
        }

        /// <summary>
        /// Only checks the link for null and does not read its content, so every link yields a
        /// MainViewModelParameters holding a new, empty MenuParameters.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var parameters = new MenuParameters();
            return new MainViewModelParameters { MenuParameters = parameters };
        }
    }
}
