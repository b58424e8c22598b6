/*
 * Handles deep links whose target is the constant passed to the base class, and always reports
 * them as handled. It builds welcome parameters that ask for the recent-orders mode of the recents
 * and favorites view. It wraps them in side bar parameters that open on the default entry and
 * navigates there with the back stack cleared.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.DeepLinks
{
    /// <summary>
    /// Opens the recent orders list over the welcome screen, with the back stack cleared.
    /// </summary>
    public class RecentOrdersDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "recent-orders";
        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public RecentOrdersDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService) : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                         throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            // A null link is treated as a caller error and thrown, not reported as unhandled.
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var welcomeParameters = new WelcomeParameters
            {
                RecentsAndFavoritesParameters = new RecentsAndFavoritesParameters(RecentsAndFavoritesModeItemType.RecentOrders)
            };
            // Passing null makes both the default and the selected side bar entry Home.
            var sideBarParameters = new SideBarParameters(null)
            {
                WelcomeParameters = welcomeParameters
            };
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sideBarParameters);

            // Nothing here is awaited, so a completed task carries the result.
            return Task.FromResult(true);
        }
    }
}
