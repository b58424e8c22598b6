/*
 * Handles deep links for the rewards target by opening the main screen with rewards parameters
 * attached. The constructor rejects null dependencies and hands the target to the base handler.
 * TryHandleAsync first awaits the onboarding interactor. Only when that check returns true does it
 * build parameters through CreateNavigationParameters and navigate to main. Either way it reports
 * the link as handled.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public sealed class RewardsDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        /// <summary>
        /// Passed to the base constructor as the deep link target this handler is built for.
        /// </summary>
        private const string Target = "rewards";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public RewardsDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            if (deepLinksNavigationService == null)
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            if (onboardingCompletionInteractor == null)
            {
                throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
            }

            _deepLinksNavigationService = deepLinksNavigationService;
            _onboardingCompletionInteractor = onboardingCompletionInteractor;
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
                throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context, so the navigation call below
            // runs back on the context that started the handling.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                MainViewModelParameters parameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(parameters);
            }
            
            // Returns true even when no navigation happened, so this method never yields false.
            return true;
        }

        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
                throw new ArgumentNullException(nameof(deepLink));

            // The link's contents are not read, so the rewards parameters keep their default and
            // IsUnlockRewardRequested stays false.
            var rewardsParameters = new RewardsParameters();

            return new MainViewModelParameters { RewardsParameters = rewardsParameters };
        }
    }
}
