/*
 * Turns the order confirmation screen's user actions into navigation requests. Initialize stores
 * the view model, and ViewRecentOrders, ViewRewards and Close each pass it as the source to one of
 * three navigation services. Initialize must run before any of those methods, because until then
 * the stored view model is null and the navigation calls would receive null.
 */
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.RecentsAndFavorites;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationInteractor : IOrderConfirmationInteractor
    {
        private readonly INavigationService _navigationService;
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        /// <summary>
        /// Assigned only by Initialize. The default! initializer silences the nullable warning but
        /// leaves the field null until then.
        /// </summary>
        private OrderConfirmationViewModel _viewModel = default!;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderConfirmationInteractor"/> class.
        /// </summary>
        public OrderConfirmationInteractor(INavigationService navigationService,
                                           IRewardsNavigationService rewardsNavigationService,
                                           IOrderingNavigationService orderingNavigationService)
        {
            _navigationService = navigationService;
            _rewardsNavigationService = rewardsNavigationService;
            _orderingNavigationService = orderingNavigationService;
        }

        public void Initialize(OrderConfirmationViewModel viewModel)
        {
            _viewModel = viewModel;
        }

        public void ViewRecentOrders()
        {
            // Selects the recent-orders mode of the recents-and-favorites screen.
            var parameters = new RecentsAndFavoritesParameters(RecentsAndFavoritesModeItemType.RecentOrders);

            _orderingNavigationService.NavigateToRecentsAndFavorites(_viewModel, parameters);
        }

        public void ViewRewards()
        {
            // The single RewardsParameters argument is passed as null.
            var parameters = new RewardsParameters(null);
            // Rewards opens as the root screen, leaving the order flow.
            _rewardsNavigationService.NavigateToRewards(_viewModel, parameters, rootView: true);
        }

        public void Close()
        {
            // Leaves the confirmation screen by navigating home, with the view model as the
            // source.
            _navigationService.NavigateToHome(_viewModel);
        }
    }
}
