/*
 * Declares a mediator that is handed a MainViewModel and then offers back, menu, rewards,
 * favorites and product-details navigation, plus a bool-returning handler for
 * MainViewModelParameters.
 */
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Main
{
    /// <summary>
    /// Mediators for sharing data between MainViewModel and other child view-models.
    /// </summary>
    public interface IMainMediator
    {
        void SetMainViewModel(MainViewModel viewModel);

        void NavigateBack();

        void NavigateToProductDetails(ProductDetailsParameters parameters);

        void NavigateToMenu();

        void NavigateToRewards();

        void NavigateToFavorites(FavoritesParameters parameters);

        bool HandleNavigation(MainViewModelParameters parameters);
    }
}
