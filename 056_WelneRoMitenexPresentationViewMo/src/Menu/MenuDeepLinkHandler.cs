/*
 * Recognises deep links whose target is "menu" and turns them into side-bar navigation to the
 * welcome screen, scrolled to the menu. TryHandleAsync asks CreateNavigationParameters to build
 * WelcomeParameters from the query string. A null result declines the link and nothing navigates;
 * otherwise the side bar opens without a back stack. Both paths finish synchronously through
 * Task.FromResult.
 */
using System;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Mitenex.Presentation.Navigation;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu
{
    /// <summary>
    /// Turns a "menu" deep link into the welcome screen scrolled to the menu, opened at the linked
    /// location, category or product, with the back stack cleared.
    /// </summary>
    public sealed class MenuDeepLinkHandler : DeepLinkHandlerBase
    {
        /// <summary>
        /// Passed to the base constructor as the target this handler is registered for.
        /// </summary>
        private const string Target = "menu";

        /// <summary>
        /// Query keys read from the link; locationId must parse as a long for the location to be
        /// applied.
        /// </summary>
        private const string LocationIdQueryParameter = "locationId";
        private const string DeliveryModeQueryParameter = "deliveryMode";
        private const string MenuCategoryIdQueryParameter = "menuCategory";
        private const string ProductIdQueryParameter = "productId";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public MenuDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            _deepLinksNavigationService = deepLinksNavigationService ?? throw new ArgumentNullException(nameof(deepLinksNavigationService));
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            var parameters = CreateNavigationParameters(deepLink);
            if (parameters == null)
            {
                // False tells the caller the link was not handled, and no navigation takes place.
                return Task.FromResult(false);
            }

            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Null when the link is not a menu link. The location is set only when the link has both a
        /// numeric location id and a delivery mode; a product id wins over a category.
        /// </summary>
        public SideBarParameters? CreateNavigationParameters(FrameworkDeepLink deepLink)
        {
            // A null link throws rather than returning null, so a null result only ever means the
            // link is not a menu link.
            if (deepLink is null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            if (!CanHandle(deepLink))
            {
                return null;
            }

            var welcomeParameters = new WelcomeParameters { ShouldScrollToMenu = true };

            // Both keys are needed. With locationId=12 and a deliveryMode value, the location is
            // set. With locationId=abc, or with no deliveryMode, it stays unset and the rest of
            // the link still applies.
            if (deepLink.QueryParameters.TryGetLongValue(LocationIdQueryParameter, out var locationId)
                && deepLink.QueryParameters.TryGetValue(DeliveryModeQueryParameter, out var deliveryMode))
            {
                welcomeParameters.SetLocation(locationId, DeliveryMode.GetFromDeliveryModeIdentifier(deliveryMode));
            }

            // The product check runs first, so a link with both productId and menuCategory opens
            // product details and ignores the category. An empty productId falls through to the
            // category check.
            if (deepLink.QueryParameters.TryGetValue(ProductIdQueryParameter, out var productId) && !string.IsNullOrEmpty(productId))
            {
                welcomeParameters.SubmenuParameters = new SubmenuParameters
                {
                    ProductDetailsParameters = new ProductDetailsParameters(productId, ProductDetailsMode.Default)
                };
            }
            else if (deepLink.QueryParameters.TryGetValue(MenuCategoryIdQueryParameter, out var categoryId) && !string.IsNullOrEmpty(categoryId))
            {
                welcomeParameters.SubmenuParameters = new SubmenuParameters { CategoryId = categoryId };
            }

            // Only WelcomeParameters is filled in; the constructor argument is null.
            return new SideBarParameters(null) { WelcomeParameters = welcomeParameters };
        }
    }
}
