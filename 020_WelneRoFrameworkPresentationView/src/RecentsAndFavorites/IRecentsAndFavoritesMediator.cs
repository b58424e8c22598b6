/*
 * Exposes an interaction that requests switching between favorites and recent orders modes.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public interface IRecentsAndFavoritesMediator
    {
        Interaction<RecentsAndFavoritesModeItemType> RequestChangeRecentsAndFavoriteModeInteraction { get; }
    }
}
