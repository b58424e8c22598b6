/*
 * Bundles a side bar menu item chosen for navigation with optional recents-and-favorites
 * parameters.
 */
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;

namespace WelneRo.Mitenex.Presentation.ViewModels.SideBar
{
    public class SideBarItemNavigationParameters
    {
        private RecentsAndFavoritesParameters _recentsAndFavoritesParameters;

        public SideBarItemNavigationParameters(SideBarMenuItem item)
        {
            Item = item;
        }

        public SideBarMenuItem Item { get; }

        public RecentsAndFavoritesParameters RecentsAndFavoritesParameters
        {
            // When nothing was set, each read builds a fresh Favorites-mode instance and does not
            // cache it, so two reads return different objects.
            get => _recentsAndFavoritesParameters ?? new RecentsAndFavoritesParameters(RecentsAndFavoritesModeItemType.Favorites);
            set => _recentsAndFavoritesParameters = value;
        }
    }
}
