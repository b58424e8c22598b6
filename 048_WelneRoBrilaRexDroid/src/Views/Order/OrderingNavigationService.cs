/*
 * Android ordering navigation service that takes its behaviour from OrderingNavigationServiceBase
 * and overrides only the navigation to recents and favorites.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;

namespace WelneRo.BrilaRex.Droid.Views.Order
{
    public class OrderingNavigationService : OrderingNavigationServiceBase
    {
        public override void NavigateToRecentsAndFavorites(ILifecycleViewModel fromViewModel,
            RecentsAndFavoritesParameters parameters)
        {
        }
    }
}
