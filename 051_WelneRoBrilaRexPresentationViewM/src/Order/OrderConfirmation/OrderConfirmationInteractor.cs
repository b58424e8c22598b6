/*
 * Handles the actions on the order confirmation screen. Each action goes to the main screen and
 * picks a sidebar item: recents and favorites, rewards or home. Initialize must run first, because
 * every action reads the weak reference it sets. Once the confirmation view model has been
 * collected, every action does nothing.
 */
using System;
using WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation;
using WelneRo.BrilaRex.Presentation.Navigation;
using WelneRo.BrilaRex.Presentation.ViewModels.SideBar;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.OrderConfirmation
{
    /// <summary>
    /// Use cases for Order Confirmation.
    /// </summary>
    public class OrderConfirmationInteractor : IOrderConfirmationInteractor
    {
        private readonly INavigationService _navigationService;
        /// <summary>
        /// Held weakly so that this interactor does not keep the confirmation view model alive.
        /// </summary>
        private WeakReference<OrderConfirmationViewModel> _orderConfirmationViewModelWeakReference;

        public OrderConfirmationInteractor(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        /// <inheritdoc />
        public void Initialize(OrderConfirmationViewModel lifecycleViewModel)
        {
            _orderConfirmationViewModelWeakReference = new WeakReference<OrderConfirmationViewModel>(lifecycleViewModel);
        }

        /// <inheritdoc />
        public void ViewRecentOrders()
        {
            // Uses the confirmation view model as the source of navigation.
            if (_orderConfirmationViewModelWeakReference.TryGetTarget(out var lifecycleViewModel))
            {
                var parameters = new SideBarParameters
                {
                    Item = SideBarMenuItem.RecentsAndFavorites
                };

                _navigationService.NavigateToMain(lifecycleViewModel, parameters);
            }
        }

        /// <inheritdoc />
        public void ViewRewards()
        {
            if (_orderConfirmationViewModelWeakReference.TryGetTarget(out var lifecycleViewModel))
            {
                var parameters = new SideBarParameters
                {
                    Item = SideBarMenuItem.Rewards
                };

                _navigationService.NavigateToMain(lifecycleViewModel, parameters);
            }
        }

        /// <inheritdoc />
        public void Close()
        {
            // Closing goes back to the main screen with Home selected, the same path the other two
            // actions use.
            if (_orderConfirmationViewModelWeakReference.TryGetTarget(out var lifecycleViewModel))
            {
                var parameters = new SideBarParameters
                {
                    Item = SideBarMenuItem.Home
                };

                _navigationService.NavigateToMain(lifecycleViewModel, parameters);
            }
        }
    }
}
