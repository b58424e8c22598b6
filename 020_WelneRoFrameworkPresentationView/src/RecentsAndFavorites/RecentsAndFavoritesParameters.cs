/*
 * Passes the initial tab to the recents and favorites screen; ItemType is kept in the parameters
 * Bundle and reads back as Favorites when nothing is stored.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesParameters : Parameters
    {
        public RecentsAndFavoritesParameters(RecentsAndFavoritesModeItemType itemType)
        {
            ItemType = itemType;
        }

        public RecentsAndFavoritesModeItemType ItemType
        {
            get => Bundle.GetEnum(RecentsAndFavoritesModeItemType.Favorites);
            private set => Bundle.SetEnum(value);
        }
    }
}
