/*
 * Handles deep links whose target is "recent-orders", passed to the base handler. On a link it
 * asks the onboarding interactor whether onboarding is incomplete. Only when that check returns
 * true does it navigate to the main screen, with parameters that open favorites on the
 * recent-orders list. The link counts as handled either way.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites
{
    public sealed class RecentOrdersDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "recent-orders";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        public RecentOrdersDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService, IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ?? throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // ConfigureAwait(true) resumes on the captured context, so NavigateToMain runs back on
            // the caller's context, typically the UI thread.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var parameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            // Returns true whether or not navigation happened, so the link is never passed on to
            // another handler.
            return true;
        }

        /// <summary>
        /// Reads nothing from the deep link beyond the null check. Every link yields the same
        /// parameters: favorites opened on the recent-orders list.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var favoriteParameters = new FavoritesParameters
            {
                FavoriteItem = FavoriteItemsSource.RecentOrders
            };

            return new MainViewModelParameters
            {
                FavoritesParameters = favoriteParameters
            };
        }
    }
}
