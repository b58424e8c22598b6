/*
 * Adds the app's own navigation targets to the shared menu navigation service. Each method first
 * resolves the Android view or activity for the calling view model through NavigationViewProvider,
 * and does nothing when every lookup fails.
 */
using FlexiMvvm.Navigation;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.BrilaRex.Droid.Views.ComboReview;
using WelneRo.BrilaRex.Droid.Views.ProductDetails;
using WelneRo.BrilaRex.Droid.Views.SideBar;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboFlow;
using WelneRo.BrilaRex.Presentation.ViewModels.ComboReview;
using WelneRo.BrilaRex.Presentation.ViewModels.Menu;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Droid.Views.Menu
{
    public class BrilaRexMenuNavigationService : MenuNavigationService, IBrilaRexMenuNavigationService
    {
        public void NavigateToComboReview(FlexiMvvm.ViewModels.ILifecycleViewModelWithResultHandler fromViewModel, ComboReviewParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // The screen is started for a result so the ComboFlowResult from the review screen
                // can return to the caller, which is why a result-handling view model is required.
                NavigateToActivityForResult<ComboReviewActivity, ComboReviewParameters, ComboFlowResult>(fromView, parameters);
            }
        }

        public override void NavigateToMenu(FlexiMvvm.ViewModels.ILifecycleViewModel fromViewModel)
        {
            // When the call comes from the side bar itself, its host activity swaps its root
            // content to a new MenuFragment in place instead of starting another activity.
            if(fromViewModel is SideBarViewModel sideBarViewModel && NavigationViewProvider.TryGetActivity<SideBarViewModel, SideBarHostActivity>(sideBarViewModel, out var activity))
            {
                activity.SetRootContent(() => new MenuFragment(), SideBarMenuItem.Menu, false);
            }
            else if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                // From any other screen, a new side bar host activity is started with its Item set
                // to Menu.
                NavigateToActivity<SideBarHostActivity, SideBarParameters>(fromView, new SideBarParameters { Item = SideBarMenuItem.Menu });
            }
        }

        public override void NavigateToProductDetails(FlexiMvvm.ViewModels.ILifecycleViewModelWithResultHandler fromViewModel, ProductDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromView))
            {
                NavigateToActivityForResult<ProductDetailsActivity, ProductDetailsParameters, SelectProductFlowResult>(fromView, parameters);
            }
        }
    }
}
