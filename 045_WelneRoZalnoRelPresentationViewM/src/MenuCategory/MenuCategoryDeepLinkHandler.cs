/*
 * Handles deep links whose target is "category". A link is accepted only when the base check on
 * that target passes and the link carries a non-empty target id. Handling first asks the
 * onboarding interactor, and when that check returns true it navigates to the main screen with
 * menu parameters carrying the category id. CanHandle and CreateNavigationParameters share
 * TryGetRequiredParameters, so the rule for a usable id lives in one place.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.MenuCategory
{
    /// <summary>
    /// Menu category deep link handler.
    /// </summary>
    public sealed class MenuCategoryDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        /// <summary>
        /// Passed to the base constructor as the deep-link target this handler answers to.
        /// </summary>
        private const string Target = "category";
        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuCategoryDeepLinkHandler"/> class.
        /// </summary>
        /// <param name="deepLinksNavigationService">Deep link navigation service.</param>
        /// <param name="onboardingCompletionInteractor">Onboarding completion interactor.</param>
        /// <exception cref="ArgumentNullException"><paramref name="deepLinksNavigationService"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="onboardingCompletionInteractor"/> is <c>null</c>.</exception>
        public MenuCategoryDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            // Both dependencies are checked once here, so later calls can use them without null
            // checks.
            _deepLinksNavigationService = deepLinksNavigationService
                ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor
                ?? throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        /// <inheritdoc />
        /// <exception cref="ArgumentNullException"><paramref name="deepLink"/> is <c>null</c>.</exception>
        public override bool CanHandle(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
                throw new ArgumentNullException(nameof(deepLink));

            // Both conditions must hold, so a link with the right target but a missing or empty id
            // is refused.
            return
                base.CanHandle(deepLink) &&
                TryGetRequiredParameters(deepLink, out _);
        }

        /// <inheritdoc />
        /// <exception cref="ArgumentNullException"><paramref name="deepLink"/> is <c>null</c>.</exception>
        public override async System.Threading.Tasks.Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
                throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context, where the navigation call that
            // follows runs. Navigation happens only when the interactor returns true, and in both
            // outcomes the method reports the link as handled.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var mainViewModelParameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(mainViewModelParameters);

                return true;
            }

            return true;
        }

        /// <summary>
        /// Creates Main navigation parameters.
        /// </summary>
        /// <param name="deepLink">Deep link.</param>
        /// <returns>Instance of <see cref="MainViewModelParameters"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="deepLink"/> is <c>null</c>.</exception>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
                throw new ArgumentNullException(nameof(deepLink));

            // MenuParameters is always created, so the main screen gets a menu section even when
            // no category id is found; in that case MenuCategoryParameters stays unset.
            var menuParameters = new MenuParameters();
            if (TryGetRequiredParameters(deepLink, out string categoryId))
            {
                menuParameters.MenuCategoryParameters = new MenuCategoryParameters
                {
                    CategoryId = categoryId
                };
            }

            return new MainViewModelParameters
            {
                MenuParameters = menuParameters
            };
        }

        private bool TryGetRequiredParameters(FrameworkDeepLink deepLink, [NotNullWhen(true)] out string categoryId)
        {
            // Delegates to the deep link's own lookup; the NotNullWhen attribute tells callers
            // that categoryId is non-null whenever this returns true.
            return deepLink.TryGetNotEmptyTargetId(out categoryId);
        }
    }
}
