/*
 * Deep-link handler for the "order" target. It opens order review by rebuilding navigation from
 * the side bar down: side bar, then welcome, then order review, with no backstack. It throws on a
 * null link, reads nothing else from it, and reports success synchronously.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.DeepLinks
{
    public class OrderReviewDeepLinkHandler : DeepLinkHandlerBase
    {
        private const string Target = "order";
        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public OrderReviewDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService) : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ??
                                         throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink == null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            // The parameters are nested from the inside out, because each screen passes the inner
            // set on to the next screen.
            var orderReviewParameters = new OrderReviewParameters();
            var welcomeParameters = new WelcomeParameters
            {
                OrderReviewParameters = orderReviewParameters
            };
            var sideBarParameters = new SideBarParameters(null)
            {
                WelcomeParameters = welcomeParameters
            };
            // Without a backstack, back navigation cannot return to the screens that were open
            // before the link.
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(sideBarParameters);

            // Returns true as soon as navigation is requested, because no asynchronous work
            // remains.
            return Task.FromResult(true);
        }
    }
}
