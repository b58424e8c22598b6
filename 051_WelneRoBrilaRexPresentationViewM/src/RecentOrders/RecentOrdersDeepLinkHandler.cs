/*
 * Handles deep links whose target is recent-orders by opening the side bar, with no back stack,
 * and with its recent orders parameters set.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.RecentOrders
{
    /// <summary>
    /// Defines deep link handler for the "recent-orders" target.
    /// </summary>
    public sealed class RecentOrdersDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "recent-orders";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public RecentOrdersDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            // A null navigation service fails at construction rather than when a link arrives.
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        /// <inheritdoc />
        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // The link's own content is not read; every accepted link opens the same default
            // recent orders parameters.
            var parameters = new SideBarParameters
            {
                RecentOrdersParameters = new RecentOrdersParameters()
            };

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);

            // Always reports the link as handled once navigation was requested.
            return Task.FromResult(true);
        }
    }
}
