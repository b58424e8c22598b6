/*
 * Carries the start-up state of the main screen in the parameters bundle. The selected main item
 * and favorites source are stored as enums, defaulting to Home and FavoriteProducts. The nested
 * parameter objects for home, menu, favorites and rewards are stored as serialized strings.
 */
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Main
{
    public class MainViewModelParameters : Parameters
    {
        public MainItem MainItem
        {
            get => Bundle.GetEnum(MainItem.Home);
            set => Bundle.SetEnum(value);
        }

        public FavoriteItemsSource FavoriteItem
        {
            get => Bundle.GetEnum(FavoriteItemsSource.FavoriteProducts);
            set => Bundle.SetEnum(value);
        }

        public HomeParameters HomeParameters
        {
            // Each read deserializes from the stored string, so changes to the returned object are
            // not stored until it is assigned back.
            get => Serializer.Deserialize<HomeParameters>(Bundle.GetString());
            set => Bundle.SetString(Serializer.Serialize(value));
        }

        public MenuParameters MenuParameters
        {
            get => Serializer.Deserialize<MenuParameters>(Bundle.GetString());
            set => Bundle.SetString(Serializer.Serialize(value));
        }

        public FavoritesParameters FavoritesParameters
        {
            get => Serializer.Deserialize<FavoritesParameters>(Bundle.GetString());
            set => Bundle.SetString(Serializer.Serialize(value));
        }

        public RewardsParameters RewardsParameters
        {
            get => Serializer.Deserialize<RewardsParameters>(Bundle.GetString());
            set => Bundle.SetString(Serializer.Serialize(value));
        }
    }
}
