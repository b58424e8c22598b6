/*
 * Handles a deep link whose target is "featured" by opening the main screen with the favorites
 * section set to FeaturedProducts. Navigation only happens when the onboarding interactor's check
 * returns true. TryHandleAsync reports the link as handled either way. The parameters come from
 * CreateNavigationParameters, which nests a FavoritesParameters inside MainViewModelParameters.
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
    public sealed class FeaturedDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "featured";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        /// <summary>
        /// Both dependencies are required, so a missing one fails here with ArgumentNullException
        /// rather than when a link is handled.
        /// </summary>
        public FeaturedDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor) : base("featured")
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                          throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ??
                                              throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null) throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context before NavigateToMain; when the
            // check yields false, nothing is shown.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var parameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            // True is returned on both branches, so the link is treated as consumed even without
            // navigation.
            return true;
        }

        /// <summary>
        /// Only the null check touches the link, so every call produces parameters with the
        /// favorites source fixed to FeaturedProducts.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink is null) throw new ArgumentNullException(nameof(deepLink));

            var favoritesParameters = new FavoritesParameters
            {
                FavoriteItem = FavoriteItemsSource.FeaturedProducts
            };

            var parameters = new MainViewModelParameters
            {
                FavoritesParameters = favoritesParameters
            };

            return parameters;
        }
    }
}
