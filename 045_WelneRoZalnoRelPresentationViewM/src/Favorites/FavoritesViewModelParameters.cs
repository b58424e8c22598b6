/*
 * Holds a favorites source choice in the parameters bundle, returning FavoriteProducts when unset;
 * it has the same member as FavoritesParameters.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites
{
    public class FavoritesViewModelParameters : Parameters
    {
        public FavoriteItemsSource FavoriteItem
        {
            get => Bundle.GetEnum(FavoriteItemsSource.FavoriteProducts);
            set => Bundle.SetEnum(value);
        }
    }
}
