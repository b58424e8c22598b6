/*
 * Shares one mode-change interaction between the recents and favorites view model, which
 * subscribes to it, and code that requests a tab switch.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesMediator : IRecentsAndFavoritesMediator
    {
        public Interaction<RecentsAndFavoritesModeItemType> RequestChangeRecentsAndFavoriteModeInteraction { get; } = new Interaction<RecentsAndFavoritesModeItemType>();
    }
}
