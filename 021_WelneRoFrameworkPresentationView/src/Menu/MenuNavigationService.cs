/*
 * Routes navigation requests from menu screens to Android views. Each public method first looks up
 * the navigation view registered for the calling view model through NavigationViewProvider, and
 * does nothing when no view is found. Subclasses supply navigation to the menu and to product
 * details. Going back, pushing a submenu fragment into the current activity and opening nutrition
 * information as a dialog fragment are built here on the NavigationService base helpers.
 */
using FlexiMvvm.ViewModels;
using FlexiMvvm.Navigation;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views.Menu.ProductDetails;
using WelneRo.Framework.Presentation.Views.Menu.Submenu;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.NutritionInformation;

namespace WelneRo.Framework.Presentation.Views.Menu
{
    public abstract class MenuNavigationService : NavigationService, IMenuNavigationService
    {
        public abstract void NavigateToMenu(ILifecycleViewModel fromViewModel);

        public abstract void NavigateToProductDetails(
            ILifecycleViewModelWithResultHandler fromViewModel,
            ProductDetailsParameters parameters);

        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromNavigationView))
            {
                NavigateBack(fromNavigationView, activityBackwardNavigationDelegate: null);
            }
        }

        /// <summary>
        /// The result code and result go to the base overload together with the back navigation, so
        /// that the screen that opened this view model for a result can receive them.
        /// </summary>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result)
            where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromNavigationView))
            {
                NavigateBack(fromNavigationView, resultCode, result, activityBackwardNavigationDelegate: null);
            }
        }

        public void NavigateToSubmenu(ILifecycleViewModel fromViewModel, SubmenuParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromNavigationView))
            {
                // The `as` cast gives null when the hosting activity does not implement
                // IFragmentActivity, and then the submenu is silently not shown.
                var currentActivity = fromNavigationView.GetActivity() as IFragmentActivity;
                if (currentActivity != null)
                {
                    var fragment = SubmenuFragment.NewInstance(parameters);
                    currentActivity.SetContent(fragment, true);
                }
            }
        }

        public void NavigateToNutritionInformation(ILifecycleViewModel fromViewModel, NutritionInformationParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var fromNavigationView))
            {
                var fragment = NutritionInformationFragment.NewInstance(parameters);
                // Unlike the submenu, which replaces the activity content, nutrition information
                // opens as a dialog fragment over the current view.
                NavigateToDialogFragment(fromNavigationView, fragment, null);
            }
        }
    }
}
