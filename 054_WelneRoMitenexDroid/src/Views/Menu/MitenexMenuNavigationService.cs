/*
 * Routes menu-related navigation requests from view models to Android screens. Every method first
 * resolves the navigation view for the calling view model and does nothing if none is found. Going
 * to the menu reuses the current side bar activity when there is one, either scrolling the visible
 * welcome screen to its menu or replacing the root content. Without a side bar activity it starts
 * a new one with a clear-top strategy. Product details, meal naming, product selection and the
 * combo list return a typed result to the caller, while the tacos screen is opened without one.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.SelectProduct;
using WelneRo.Mitenex.Droid.Views.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Droid.Views.NameMeal;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Droid.Views.Welcome;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.ComboGroup.ViewAllComboProducts;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SelectProduct;
using WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.Tacos;
using WelneRo.Mitenex.Presentation.ViewModels.NameMeal;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Welcome;

namespace WelneRo.Mitenex.Droid.Views.Menu;

public class MitenexMenuNavigationService : MenuNavigationService, IMitenexMenuNavigationService
{
    public override void NavigateToMenu(ILifecycleViewModel fromViewModel)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // The `as` cast yields null when the current activity is not a side bar host, which
            // selects the branch that starts a new side bar activity.
            var activity = navigationView.GetActivity() as SideBarActivity;
            if (activity != null)
            {
                var fragment = activity.GetContent();
                // The shown welcome fragment is reused only when no new intent is being handled;
                // otherwise, or when another fragment is shown, the root content is rebuilt.
                if (fragment is WelcomeFragment welcomeFragment && !activity.IsHandlingNewIntent)
                {
                    // The side bar menu is closed before the welcome screen shows its menu
                    // section.
                    activity.CloseMenu();
                    welcomeFragment.ShowMenu();
                }
                else
                {
                    // A fresh welcome fragment is asked to scroll to the menu, and the Home item
                    // is marked, not the Menu item used when starting a new activity below.
                    activity.SetRootContent(
                        () => WelcomeFragment.NewInstance(new WelcomeParameters {ShouldScrollToMenu = true}),
                        SideBarMenuItem.Home);
                }
            }
            else
            {
                // The composite strategy clears activities above an existing side bar activity and
                // then starts it with the Menu item selected.
                NavigateToActivity<SideBarActivity, SideBarParameters>(
                    navigationView,
                    new SideBarParameters(SideBarMenuItem.Menu),
                    ActivityNavigationStrategy.Forward.Composite(
                        ActivityNavigationStrategy.Forward.ClearTop(),
                        ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }
    }

    public override void NavigateToProductDetails(ILifecycleViewModelWithResultHandler fromViewModel, ProductDetailsParameters parameters)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // The product details activity returns a SelectProductFlowResult to the calling view
            // model's result handler.
            NavigateToActivityForResult<ProductDetailsActivity, ProductDetailsParameters, SelectProductFlowResult>(
                navigationView,
                parameters);
        }
    }

    public void ShowMealNameDialog(ILifecycleViewModelWithResultHandler fromViewModel)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // The meal name dialog takes no parameters, and its NameMealResult goes back to the
            // caller.
            var dialogFragment = NameMealDialogFragment.NewInstance();
            NavigateToDialogFragmentForResult<NameMealDialogFragment, NameMealResult>(
                navigationView,
                dialogFragment);
        }
    }
        
    public void NavigateToTacos(ILifecycleViewModel fromViewModel, TacosParameters productItem)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // Unlike the other screens, tacos is opened as a plain activity, so no result comes
            // back to the caller.
            NavigateToActivity<TacosActivity, TacosParameters>(
                navigationView,
                productItem);
        }
    }
        
    public void NavigateToSelectProduct(ILifecycleViewModelWithResultHandler fromViewModel, SelectProductParameters parameters)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // The parameters go into the fragment factory, not into the navigation call.
            var dialogFragment = SelectProductDialogFragment.NewInstance(parameters);
            NavigateToDialogFragmentForResult<SelectProductDialogFragment, SelectProductResult>(
                navigationView,
                dialogFragment);
        }
    }
        
    public void NavigateToViewAllComboProducts(ILifecycleViewModelWithResultHandler fromViewModel, ViewAllComboProductsParameters parameters)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // Opens the combo product list as an activity whose ViewAllComboProductsResult goes
            // back to the caller.
            NavigateToActivityForResult<ViewAllComboProductsActivity, ViewAllComboProductsParameters, ViewAllComboProductsResult>(
                navigationView,
                parameters);
        }
    }
}
