/*
 * Carries which favorites source to show, kept in the parameters bundle; reading a value that was
 * never set yields FavoriteProducts.
 */
using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites
{
    public class FavoritesParameters : Parameters
    {
        public FavoriteItemsSource FavoriteItem
        {
            get => Bundle.GetEnum(FavoriteItemsSource.FavoriteProducts);
            set => Bundle.SetEnum(value);
        }
    }
}
