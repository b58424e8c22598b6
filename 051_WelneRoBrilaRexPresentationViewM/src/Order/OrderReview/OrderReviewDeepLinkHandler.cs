/*
 * Handles deep links with the "order" target. It opens the sidebar with home parameters that carry
 * default order review parameters, with no back stack. Only the null check reads the link, and
 * every non-null link returns true.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.Home;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.OrderReview
{
    public sealed class OrderReviewDeepLinkHandler : DeepLinkHandlerBase
    {
        /// <summary>
        /// Passed to the base constructor as the target this handler is registered for.
        /// </summary>
        private const string Target = "order";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public OrderReviewDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService) : base(Target)
        {
            // The constructor fails fast on a null navigation service, so a TryHandleAsync call
            // never meets a null service.
            _deepLinksNavigationService = deepLinksNavigationService ??
                                          throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var orderReviewParameters = new OrderReviewParameters();

            // The first argument is passed as false. The order review parameters nested inside the
            // home parameters are the part that leads to the order review screen.
            var homeParameters = new HomeParameters(false, orderReviewParameters);

            var parameters = new SideBarParameters
            {
                HomeParameters = homeParameters
            };

            // Navigates without a back stack, so back navigation does not return to the screen
            // that was open before the link.
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);

            // Reports the link as handled as soon as navigation has been requested.
            return Task.FromResult(true);
        }
    }
}
