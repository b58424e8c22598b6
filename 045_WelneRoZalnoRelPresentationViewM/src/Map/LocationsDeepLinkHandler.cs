/*
 * Turns a "locations" deep link into navigation parameters for the main screen, which lead through
 * the menu to the map and can preselect a store. TryHandleAsync awaits the onboarding interactor's
 * check. When that check returns true, it calls CreateNavigationParameters and passes the result
 * to the deep-link navigation service. The store selection comes from the optional "externalId"
 * and "locationId" query parameters.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Onboarding;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public sealed class LocationsDeepLinkHandler : DeepLinkHandlerBase, IPridetecDeepLinkHandler
    {
        private const string Target = "locations";
        private const string ExternalIdQueryParameter = "externalId";
        private const string LocationIdQueryParameter = "locationId";
        private readonly IDeepLinksNavigationService _deepLinksNavigationService;
        private readonly IOnboardingCompletionInteractor _onboardingCompletionInteractor;
        public LocationsDeepLinkHandler(
            IDeepLinksNavigationService deepLinksNavigationService,
            IOnboardingCompletionInteractor onboardingCompletionInteractor)
            : base(Target)
        {
            // Both dependencies are required, so a null one fails at construction rather than on
            // the first deep link.
            _deepLinksNavigationService = deepLinksNavigationService ??
                                          throw new ArgumentNullException(nameof(deepLinksNavigationService));
            _onboardingCompletionInteractor = onboardingCompletionInteractor ??
                                              throw new ArgumentNullException(nameof(onboardingCompletionInteractor));
        }

        /// <summary>
        /// Reports the link as handled in every case where it returns, including when the
        /// onboarding check returns false and no navigation happens.
        /// </summary>
        public override async Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            deepLink = deepLink ?? throw new ArgumentNullException(nameof(deepLink));

            // ConfigureAwait(true) resumes on the captured context, so the navigation call runs
            // there.
            if (await _onboardingCompletionInteractor.CheckIncompleteOnboardingAsync().ConfigureAwait(true))
            {
                MainViewModelParameters parameters = CreateNavigationParameters(deepLink);
                _deepLinksNavigationService.NavigateToMain(parameters);
            }

            return true;
        }

        /// <summary>
        /// Builds the chain MainViewModelParameters → MenuParameters →
        /// MapLocationsViewModelParameters. Store details are attached only when a usable
        /// identifier exists. For example, locationId=42 with no externalId gives
        /// StoreDetailsParameters(42, null, Selection). A whitespace-only externalId with no
        /// locationId gives map parameters with no store details.
        /// </summary>
        public MainViewModelParameters CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            string? externalId = null;
            long? locationId = null;

            if (deepLink.QueryParameters.TryGetValue(ExternalIdQueryParameter, out var externalIdValue))
            {
                externalId = externalIdValue;
            }

            // Only a value that TryGetLongValue reports as read is kept; otherwise locationId
            // stays null.
            if (deepLink.QueryParameters.TryGetLongValue(LocationIdQueryParameter, out var locationIdValue))
            {
                locationId = locationIdValue;
            }

            var mapLocationsViewModelParameters = new MapLocationsViewModelParameters();

            if (!string.IsNullOrWhiteSpace(externalId) || locationId.HasValue)
            {
                // If only externalId is present, the location id passed here is 0 because
                // GetValueOrDefault is used.
                var storeDetailsParameters =
                    new StoreDetailsParameters(
                        locationId.GetValueOrDefault(),
                        externalId,
                        StoreDetailsDisplayMode.Selection);

                mapLocationsViewModelParameters.StoreDetailsParameters = storeDetailsParameters;
            }

            var menuViewModelParameters = new MenuParameters
            {
                MapLocationsParameters = mapLocationsViewModelParameters
            };

            return new MainViewModelParameters
            {
                MenuParameters = menuViewModelParameters,
            };
        }
    }
}
