/*
 * Turns a "menu" deep link into side-bar navigation. It reads an optional location and delivery
 * mode from the query, then either a product id or a menu category, and packs these into
 * MenuParameters inside SideBarParameters. It navigates without a back stack and reports the link
 * as handled on every path that does not throw.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm.Ioc;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.DeepLinks;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.NewRewards;
using WelneRo.BrilaRex.Presentation.ViewModels.Submenu;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Menu
{
    public sealed class MenuDeepLinkHandler : DeepLinkHandlerBase
    {
        /// <summary>
        /// Passed to the base constructor as the deep link target this handler is registered for.
        /// </summary>
        private const string Target = "menu";

        private const string LocationIdQueryParameter = "locationId";
        private const string DeliveryModeQueryParameter = "deliveryMode";
        private const string MenuCategoryIdQueryParameter = "menuCategory";
        private const string ProductIdQueryParameter = "productId";

        private readonly IDeepLinksNavigationService _deepLinksNavigationService;

        public MenuDeepLinkHandler(IDeepLinksNavigationService deepLinksNavigationService)
            : base(Target)
        {
            if (deepLinksNavigationService is null)
            {
                throw new ArgumentNullException(nameof(deepLinksNavigationService));
            }

            _deepLinksNavigationService = deepLinksNavigationService;
        }

        public override Task<bool> TryHandleAsync(FrameworkDeepLink deepLink)
        {
            if (deepLink is null)
            {
                throw new ArgumentNullException(nameof(deepLink));
            }

            var menuParameters = new MenuParameters();

            // A location is stored only when locationId parses as a long and deliveryMode is
            // present. The deliveryMode query parameter is not read at all when locationId fails
            // to parse.
            if (deepLink.QueryParameters.TryGetLongValue(LocationIdQueryParameter, out var locationId)
                && deepLink.QueryParameters.TryGetValue(DeliveryModeQueryParameter, out var deliveryMode))
            {
                // If this lookup yields null, SetLocation throws ArgumentNullException, so an
                // unrecognised identifier surfaces as an exception rather than being skipped.
                var deliveryModeEnumeration = DeliveryMode.GetFromDeliveryModeIdentifier(deliveryMode);
            
                menuParameters.SetLocation(locationId, deliveryModeEnumeration);
            }
            
            // Product id wins over category. For example, "?productId=12&menuCategory=5" opens
            // product details for "12" and ignores category "5".
            if (deepLink.QueryParameters.TryGetNotEmptyValue(ProductIdQueryParameter, out var productIdString))
            {
                // The product id stays a string and always uses the default details mode.
                var productDetailsParameters = new ProductDetailsParameters(productIdString, ProductDetailsMode.Default);
                var submenuParameters = new SubmenuParameters { ProductDetailsParameters = productDetailsParameters };

                menuParameters.SubmenuParameters = submenuParameters;
            }
            else
            {
                // A category is used only when no non-empty productId was found.
                if (deepLink.QueryParameters.TryGetNotEmptyValue(MenuCategoryIdQueryParameter, out var menuCategoryId))
                {
                    var submenuParameters = new SubmenuParameters { CategoryId = menuCategoryId };
                    
                    menuParameters.SubmenuParameters = submenuParameters;
                }
            }

            // The menu parameters reach the menu only through the side bar, which hosts it.
            var parameters = new SideBarParameters
            {
                MenuParameters = menuParameters
            };
            
            _deepLinksNavigationService.NavigateToSideBarWithoutBackstack(parameters);

            // Returns true even when the query contained none of the known parameters, so a bare
            // "menu" link still opens the side bar.
            return Task.FromResult(true);
        }
    }
}
