/*
 * Handles ordering navigation on Android. Going back from order review is handed to the injected
 * menu navigation service, so the user lands on the menu and not on the previous screen. Recents
 * and favorites either replaces the root content of the current side bar activity or, when there
 * is none, starts a side bar activity with a clear-top strategy. In that case the requested item
 * type travels in the side bar parameters.
 */
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Menu;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;

namespace WelneRo.Mitenex.Droid.Views.Ordering;

public class OrderingNavigationService : OrderingNavigationServiceBase
{
    /// <summary>
    /// The menu navigation service is injected so back navigation reuses its menu logic.
    /// </summary>
    private readonly IMitenexMenuNavigationService _mitenexMenuNavigationService;

    public OrderingNavigationService(IMitenexMenuNavigationService mitenexMenuNavigationService)
    {
        _mitenexMenuNavigationService = mitenexMenuNavigationService;
    }

    public override void NavigateBack(OrderReviewViewModel fromViewModel)
    {
        // Going back from order review goes to the menu, with all of the side bar reuse rules of
        // NavigateToMenu.
        _mitenexMenuNavigationService.NavigateToMenu(fromViewModel);
    }
        
    public override void NavigateToRecentsAndFavorites(ILifecycleViewModel fromViewModel, RecentsAndFavoritesParameters parameters)
    {
        if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
        {
            // Null when the current activity is not a side bar host, which selects the branch that
            // starts a new activity.
            var activity = navigationView.GetActivity() as SideBarActivity;
            var itemType = SideBarMenuItem.RecentsAndFavorites;
            if (activity != null)
            {
                // The fragment is built from a factory with the full parameters, and the
                // RecentsAndFavorites item is marked in the side bar.
                activity.SetRootContent(
                    () => RecentsAndFavoritesFragment.NewInstance(parameters),
                    itemType);
            }
            else
            {
                // A new activity receives only the item type from the parameters, copied into
                // RecentsAndFavoritesItem, not the whole parameters object.
                NavigateToActivity<SideBarActivity, SideBarParameters>(
                    navigationView,
                    new SideBarParameters(itemType)
                    {
                        RecentsAndFavoritesItem = parameters.ItemType
                    },
                    ActivityNavigationStrategy.Forward.Composite(
                        ActivityNavigationStrategy.Forward.ClearTop(),
                        ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }
    }
}
