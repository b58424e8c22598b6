/*
 * Handles a deep link whose target is "favorites" by opening the main screen with the favorites
 * section set to FavoriteProducts. Navigation only happens when the onboarding interactor's check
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
    public sealed class FavoritesDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "favorites";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;

        /// <summary>
        /// Both dependencies are required, so a missing one fails here with ArgumentNullException
        /// rather than later when a link arrives.
        /// </summary>
        public FavoritesDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor) : base("favorites")
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                          throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ??
                                              throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null) throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context, so NavigateToMain runs on the
            // caller's context; when the check yields false, nothing is shown.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                var parameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            // Returns true on both branches, so the link counts as consumed even when no
            // navigation took place.
            return true;
        }

        /// <summary>
        /// The link's contents are not read beyond the null check, so every call yields the same
        /// parameters with the favorites source fixed to FavoriteProducts.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink is null) throw new ArgumentNullException(nameof(deepLink));

            var favoritesParameters = new FavoritesParameters
            {
                FavoriteItem = FavoriteItemsSource.FavoriteProducts
            };

            var parameters = new MainViewModelParameters
            {
                FavoritesParameters = favoritesParameters
            };

            return parameters;
        }
    }
}
