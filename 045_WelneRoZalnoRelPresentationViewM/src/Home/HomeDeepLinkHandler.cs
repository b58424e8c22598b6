/*
 * Handles "home" deep links. After a null check it asks the onboarding interactor whether
 * onboarding is incomplete, and only when that returns true does it build main-screen parameters
 * and hand them to the deep-link navigation service. The handler reports the link as handled in
 * either case.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Home
{
    [UsedImplicitly]
    public sealed class HomeDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        /// <summary>
        /// Passed to the base constructor as the link target this handler is registered for.
        /// </summary>
        private const string Target = "home";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public HomeDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService, IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ?? throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null) throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context, so the navigation call below
            // runs back on the caller's context.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var navigationParameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(navigationParameters);
            }

            // True is returned whether or not navigation happened, so the link counts as consumed
            // either way.
            return true;
        }

        /// <summary>
        /// The deep link is only null-checked and nothing from it is read, so every home link
        /// yields the same parameters with an empty HomeParameters.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null) throw new ArgumentNullException(nameof(deepLink));

            var homeParameters = new HomeParameters();
            return new MainViewModelParameters()
            {
                HomeParameters = homeParameters
            };
        }
    }
}
