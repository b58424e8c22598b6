/*
 * Sends an upsell picked on the order review screen to the matching detail screen. It resolves the
 * picked menu item and its parent, then opens the taco screen when the parent's category displays
 * items as sizes, and the product details screen otherwise. Nothing opens unless the current view
 * model can handle results.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Mitenex.Application.Services.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using System.Threading.Tasks;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    /// <summary>
    /// Interactor class for the order review Ui
    /// </summary>
    public class MitenexOrderReviewInteractor : OrderReviewInteractor
    {
        /// <summary>
        /// Base Constructor
        /// </summary>
        /// <param name="menuService"></param>
        /// <param name="menuNavigationService"></param>
        public MitenexOrderReviewInteractor(
            IMenuService menuService,
            IMenuNavigationService menuNavigationService)
            : base(menuService, menuNavigationService)
        {
        }

        /// <summary>
        /// Chooses the destination from the parent item's category display mode.
        /// </summary>
        public override async Task NavigateSuggestedSellAsync(UpsellPickerResult upsellPickerResult, CheckoutOrder checkoutOrder)
        {
            // The opened screen's result comes back to this view model, so it must implement the
            // result-handler interface.
            var lifecycleViewModel = GetViewModel() as ILifecycleViewModelWithResultHandler;

            if (lifecycleViewModel == null)
            {
                // Without a result handler the pick is ignored.
                return;
            }

            // parentItem may be null, which the null-conditional check below relies on.
            var (menuItem, parentItem) = await GetMenuItemAsync(upsellPickerResult, checkoutOrder);

            // A null parent or category makes this comparison false, so such items go to product
            // details.
            if (parentItem?.Category?.GetDisplayMode() == Mitenex.Application.Services.Menu.Models.CategoryDisplayMode.ItemsAsSizes)
            {
                NavigateToTaco(menuItem, parentItem, upsellPickerResult, lifecycleViewModel);
            }
            else
            {
                NavigateToProductDetails(menuItem, upsellPickerResult, lifecycleViewModel);
            }
        }

        /// <summary>
        /// Taco navigation
        /// </summary>
        protected virtual void NavigateToTaco(MenuItem menuItem, MenuItem parentItem, UpsellPickerResult upsellPickerResult,ILifecycleViewModelWithResultHandler lifecycleViewModel)
        {
            // NavigateToTacos exists only on the Mitenex navigation interface, hence the cast.
            IMitenexMenuNavigationService menuNav = MenuNavigationService as IMitenexMenuNavigationService;

            // If the navigation service is not an IMitenexMenuNavigationService, the pick is
            // dropped and nothing opens.
            if (menuNav != null)
            {
                // The parent item's id goes first and the picked item's id second.
                TacosParameters parameters = new TacosParameters(parentItem.Id, menuItem.Id, "");
                menuNav.NavigateToTacos(lifecycleViewModel, parameters);
            }
        }
    }
}
