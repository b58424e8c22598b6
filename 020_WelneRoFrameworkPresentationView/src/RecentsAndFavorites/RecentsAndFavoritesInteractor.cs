/*
 * Carries out navigation for the recents and favorites screen. Initialize must be called with the
 * screen's view model before any other method, because each navigation call passes ViewModel as
 * its source and it stays null until then. HandleResult chains screens: an Ok result from the lost
 * products screen leads straight to order review. Most members are virtual, so a derived
 * interactor can replace single steps.
 */
using FlexiMvvm;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Account;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Ordering.LostProducts;
using WelneRo.Framework.Presentation.Views.Ordering.OrderReview;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.RecentsAndFavorites
{
    public class RecentsAndFavoritesInteractor : IRecentsAndFavoritesInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IMenuNavigationService _menuNavigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IAccountNavigationService _accountNavigationService;

        /// <summary>
        /// Set only through Initialize; it is protected so subclasses can navigate from the same
        /// view model.
        /// </summary>
        protected ILifecycleViewModelWithResultHandler ViewModel { get; private set; }

        public RecentsAndFavoritesInteractor(INavigationService navigationService,
                                             IMenuNavigationService menuNavigationService,
                                             IOrderingNavigationService orderingNavigationService,
                                             IAccountNavigationService accountNavigationService)
        {
            _navigationService = navigationService.NotNull();
            _menuNavigationService = menuNavigationService.NotNull();
            _orderingNavigationService = orderingNavigationService.NotNull();
            _accountNavigationService = accountNavigationService.NotNull();
        }

        public virtual void Initialize(ILifecycleViewModelWithResultHandler viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void Back()
        {
            _navigationService.NavigateBack(ViewModel);
        }

        public virtual void GuestStateJoinNow()
        {
            _accountNavigationService.NavigateToCreateAccount(ViewModel);
        }

        public void NavigateToOrderReview()
        {
            // Order review is always opened with fresh default parameters, whoever calls this.
            var parameters = new OrderReviewParameters();
            _orderingNavigationService.NavigateToOrderReview(ViewModel, parameters);
        }
        
        /// <summary>
        /// Unlike order review, the caller supplies the lost products parameters.
        /// </summary>
        public void NavigateToOrderLostProducts(LostProductsParameters parameters)
        {
            _orderingNavigationService.NavigateToLostProducts(ViewModel, parameters);
        }        

        public virtual void GuestStateSignIn()
        {
            _accountNavigationService.NavigateToSignIn(ViewModel);
        }

        public virtual void EmptyStateExploreMenu()
        {
            _menuNavigationService.NavigateToMenu(ViewModel);
        }

        public virtual void HandleResult(ResultCode resultCode, Result result)
        {
            // Both checks are needed: any other result type, or a LostProductsResult with a code
            // other than Ok, does nothing.
            if (result is LostProductsResult && 
                resultCode == ResultCode.Ok)
            {
                NavigateToOrderReview();
            }
        }
    }
}
