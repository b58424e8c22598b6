/*
 * Lets other view models drive the main screen without holding it strongly. SetMainViewModel,
 * which MainViewModel calls from its constructor, stores a weak reference, and each other method
 * forwards to that view model's methods or commands. Every call silently does nothing if no view
 * model was registered or it has been collected.
 */
using System;
using FlexiMvvm;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Main
{
    public class MainMediator : IMainMediator
    {
        /// <summary>
        /// Weak, so this mediator does not keep the main view model alive. A later SetMainViewModel
        /// replaces the earlier target.
        /// </summary>
        private WeakReference<MainViewModel> _mainViewModelWeakReference;

        public void SetMainViewModel(MainViewModel viewModel)
        {
            _mainViewModelWeakReference = new WeakReference<MainViewModel>(viewModel);
        }

        public void NavigateBack()
        {
            _mainViewModelWeakReference?.GetTarget()?.NavigateContentBackCommand?.Execute();
        }

        public void NavigateToProductDetails(ProductDetailsParameters parameters)
        {
            _mainViewModelWeakReference?.GetTarget()?.NavigateToProductDetails(parameters);
        }

        public void NavigateToMenu()
        {
            _mainViewModelWeakReference?.GetTarget()?.NavigateToItemCommand?.Execute(MainItem.Order);
        }

        public void NavigateToRewards()
        {
            _mainViewModelWeakReference?.GetTarget()?.NavigateToItemCommand?.Execute(MainItem.Rewards);
        }

        public bool HandleNavigation(MainViewModelParameters parameters)
        {
            // Comparing the nullable result with true turns a missing target into false.
            return _mainViewModelWeakReference?.GetTarget()?.HandleNavigation(parameters) == true;
        }

        public void NavigateToFavorites(FavoritesParameters parameters)
        {
            _mainViewModelWeakReference?.GetTarget()?.NavigateToFavorites(parameters);
        }
    }
}
