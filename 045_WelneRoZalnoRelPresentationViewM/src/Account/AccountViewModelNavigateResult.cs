using FlexiMvvm.ViewModels;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Account;

/// <summary>
/// Settings Screen navigate with out result.
/// </summary>
public class AccountViewModelNavigateResult : Result
{
    /// <summary>
    /// Gets or sets a value indicating main view model item.
    /// </summary>
    public MainItem MainItem
    {
        // When no value has been stored in the bundle, the result reports Home.
        get => Bundle.GetEnum(MainItem.Home);
        set => Bundle.SetEnum(value);
    }

    /// <summary>
    /// Gets or sets a value indicating the favorite items source.
    /// </summary>
    public FavoriteItemsSource FavoriteItem
    {
        // When no value has been stored in the bundle, FavoriteProducts is returned.
        get => Bundle.GetEnum(FavoriteItemsSource.FavoriteProducts);
        set => Bundle.SetEnum(value);
    }
}
