/*
 * Handles deep links whose target is "product" by opening the main screen on the menu, adding the
 * product's details when the link carries a numeric id. CanHandle accepts a link only when the
 * base target check passes and a long id can be read. TryHandleAsync first asks the onboarding
 * interactor whether to proceed. It then builds the parameters through CreateNavigationParameters
 * and hands them to the navigation service.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails
{
    public sealed class ProductDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "product";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public ProductDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService,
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

        public override bool CanHandle(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // Reading the id here means a link with the right target but a missing or non-numeric
            // id is refused rather than routed.
            return base.CanHandle(deepLink) && TryGetRequiredParameters(deepLink, out _);
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured context, so NavigateToMain is called
            // from the same context the handler started on.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var parameters = CreateNavigationParameters(deepLink);

                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            // True is returned whether or not navigation happened, so the link counts as handled
            // either way.
            return true;
        }

        /// <summary>
        /// Being public, this can run on a link CanHandle refused, so it repeats the null check and
        /// copes with an unreadable id.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var menuParameters = new MenuParameters();

            // Without a readable id the menu parameters stay empty and the menu opens with no
            // product details. With an id, only ProductId is set, through the single-argument
            // constructor.
            if (TryGetRequiredParameters(deepLink, out long productId))
            {
                var productDetailsParameters = new ProductDetailsParameters(productId);

                menuParameters.ProductDetailsParameters = productDetailsParameters;
            }

            return new MainViewModelParameters
            {
                MenuParameters = menuParameters
            };
        }

        private bool TryGetRequiredParameters(FrameworkDeepLink deepLink, out long productId)
        {
            return deepLink.TryGetLongTargetId(out productId);
        }
    }
}
