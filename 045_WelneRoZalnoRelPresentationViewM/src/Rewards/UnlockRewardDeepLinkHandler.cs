/*
 * Handles deep links whose target is "unlockreward" by opening the main screen on rewards with an
 * unlock-reward request. CanHandle comes unchanged from the base class, so acceptance rests on the
 * target check alone. The link's content does not affect the parameters built. Navigation happens
 * only when the onboarding interactor's check returns true.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public class UnlockRewardDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "unlockreward";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public UnlockRewardDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            if (deepLinksNavigationService == null)
            {
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            }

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
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured context before NavigateToMain is
            // called.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var parameters = CreateNavigationParameters(deepLink);

                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            // True is returned even when the onboarding check stops navigation, so the link is
            // reported as handled.
            return true;
        }

        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // Every link yields the same parameters; nothing is read from deepLink beyond the null
            // check.
            var rewardsParameters = new RewardsParameters(isUnlockRewardRequested: true);

            return new MainViewModelParameters
            {
                RewardsParameters = rewardsParameters
            };
        }
    }
}
