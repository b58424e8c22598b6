/*
 * Opens product details for a suggested-sell item chosen on the order review screen.
 * NavigateSuggestedSellAsync first checks that the current view model can receive navigation
 * results, and does nothing if it cannot. It then calls GetMenuItemAsync, which loads the menu for
 * the order's location and finds the chosen product and its parent entry. NavigateToProductDetails
 * builds the product details parameters from that menu item and navigates from the view model.
 */
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Views.Interactor;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class OrderReviewInteractor : FrameworkInteractor, IOrderReviewInteractor
    {
        public OrderReviewInteractor(
            IMenuService menuService,
            IMenuNavigationService menuNavigationService)
        {
            MenuService = menuService;
            MenuNavigationService = menuNavigationService;
        }

        protected IMenuService MenuService { get; }
        protected IMenuNavigationService MenuNavigationService { get; }

        public virtual async Task NavigateSuggestedSellAsync(
            UpsellPickerResult upsellPickerResult,
            CheckoutOrder checkoutOrder)
        {
            var viewModel = GetViewModel();
            if (viewModel is ILifecycleViewModelWithResultHandler lifecycleViewModel)
            {
                // Only the item is used here; the parent entry returned alongside it is discarded.
                var (menuItem, _) = await GetMenuItemAsync(upsellPickerResult, checkoutOrder);
                NavigateToProductDetails(menuItem, upsellPickerResult, lifecycleViewModel);
            }
        }

        protected async Task<(MenuItem menuItem, MenuItem parent)> GetMenuItemAsync(UpsellPickerResult upsellPickerResult, CheckoutOrder checkoutOrder)
        {
            // The menu is keyed by the order's location id, so the upsell is looked up in the menu
            // of the restaurant the order belongs to.
            var restaurantId = checkoutOrder.Order.Location.LocationInfo.LocationId;
            var menu = await MenuService.GetMenuAsync(restaurantId);
            var menuItem = menu.FindMenuItem(upsellPickerResult.SelectedUpsell.ProductId, out var parentMenuItem);
            return (menuItem, parentMenuItem);
        }

        protected virtual void NavigateToProductDetails(MenuItem menuItem, UpsellPickerResult upsellPickerResult, ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            var mode = ProductDetailsMode.Default;
            string comboBundleId = null;
            // IsComboBundle always runs and fills comboBundleId through its out parameter, so the
            // id is passed on even when the bundle type is not Default. Only a Default bundle
            // switches the mode to AddToDefaultComboBundle.
            if (menuItem.IsComboBundle(out comboBundleId, out var comboBundleType) && comboBundleType == ComboBundleType.Default)
            {
                mode = ProductDetailsMode.AddToDefaultComboBundle;
            }

            // Missing calories or cost become 0. The title falls back to the item name when the
            // item has no category. IsSuggestedSell flags that the screen was opened from an
            // upsell.
            var productDetailsParameters = new ProductDetailsParameters(upsellPickerResult.SelectedUpsell.ProductId, mode)
            {
                ProductName = menuItem.Name,
                ImageUrl = menuItem.Product.Images.ImageUrl,
                Calories = menuItem.Product.Calories ?? 0,
                Cost = menuItem.Product.Cost ?? 0,

                Title = menuItem.Category?.Name ?? menuItem.Name,
                ComboBundleId = comboBundleId,
                IsSuggestedSell = true,
            };

            MenuNavigationService.NavigateToProductDetails(lifecycleViewModel, productDetailsParameters);
        }
    }
}
