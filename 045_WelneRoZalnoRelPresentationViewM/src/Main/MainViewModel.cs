/*
 * Runs the main tabbed screen. It picks the content shown through the navigation service and keeps
 * the selected tab in the view model State. It counts the products in the current order for a
 * badge, and starts the location bar flows for order type, store and delivery address.
 * InitializeAsync starts the badge load, awaits order options setup and, on a fresh start only,
 * routes either by the parameter objects in HandleNavigation or by a tab value. Other view models
 * reach it through IMainMediator, which it registers itself with when constructed.
 */
using WelneRo.ZalnoRel.Common.Utils;
using System;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Subscriptions;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Operations;
using WelneRo.ZalnoRel.Application.Services.Concurrency;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Home;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Menu;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Rewards;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Main
{
    public class MainViewModel : LifecycleViewModelBase<MainViewModelParameters>, ILifecycleViewModelWithResultHandler
    {
        /// <summary>
        /// Tab opened when the parameters give no tab value and no parameter object matched.
        /// </summary>
        private const MainItem DefaultItem = MainItem.Home;

        private readonly INavigationService _navigationService;
        private readonly IOrderService _orderService;
        private readonly ILogger<MainViewModel> _logger;
        private readonly IMainMediator _mainMediator;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        /// <summary>
        /// Weak subscription to the order service's OnOrderChanged event; each change feeds the
        /// event's ItemsCount into the badge.
        /// </summary>
        private readonly EventHandlerWeakEventSubscription<IOrderService, OrderChangedEventArgs>
            _cartUpdatedSubscription;

        /// <summary>
        /// Which favorites list the next Favorites tab visit opens. It is seeded from the
        /// parameters in InitializeAsync and switched to recent orders after the first visit.
        /// </summary>
        private FavoriteItemsSource _favoriteStartItem;

        private int _orderProductsCount;

        public MainViewModel(
            INavigationService navigationService,
            ILoggerFactory loggerFactory,
            IMainMediator mainMediator,
            IOrderService orderService,
            ISchedulerProvider schedulerProvider,
            IUserService userService,
            IOrderOptionsService orderOptionsService,
            IOperationFactory operationFactory,
            LocationBarViewModel locationBarViewModel)
        {
            _navigationService = navigationService;
            _orderService = orderService;
            _logger = loggerFactory.CreateLogger<MainViewModel>();
            _mainMediator = mainMediator;
            _schedulerProvider = schedulerProvider;
            _userService = userService;

            // Registered here so the mediator can forward to this instance; the mediator keeps
            // only a weak reference.
            _mainMediator.SetMainViewModel(this);

            OrderOptionsService = orderOptionsService;

            LocationBarViewModel = locationBarViewModel;

            _operationFactory = operationFactory;

            _cartUpdatedSubscription = new EventHandlerWeakEventSubscription<IOrderService, OrderChangedEventArgs>(
                _orderService,
                (source, handler) => source.OnOrderChanged += handler,
                (source, handler) => source.OnOrderChanged -= handler,
                (o, e) => UpdateMenuBadge(e.ItemsCount));
        }

        public Interaction NavigateBackInteraction { get; } = new Interaction();

        public IOrderOptionsService OrderOptionsService { get; }
        
        public LocationBarViewModel LocationBarViewModel { get; }

        /// <summary>
        /// Kept in State rather than a field, and read back as None when nothing has been stored.
        /// </summary>
        public MainItem SelectedItem
        {
            get { return State.GetEnum(MainItem.None); }
            private set
            {
                // Skipping equal values avoids raising notifications, and re-evaluating the
                // command, when the tab does not change.
                if (SelectedItem == value)
                {
                    return;
                }

                State.SetEnum(value);

                // CanNavigateToItem compares against SelectedItem, so the command property is
                // raised too, letting bound views pick up its new enabled state.
                RaisePropertyChanged(nameof(NavigateToItemCommand));
                RaisePropertyChanged();
            }
        }

        public int OrderProductsCount
        {
            get { return _orderProductsCount; }
            private set
            {
                if (_orderProductsCount == value)
                {
                    return;
                }

                _orderProductsCount = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Enabled for any tab other than None and the one already selected, so tapping the current
        /// tab does nothing.
        /// </summary>
        public Command<MainItem> NavigateToItemCommand =>
            CommandProvider.Get<MainItem>(NavigateToItem, CanNavigateToItem);

        public Command NavigateContentBackCommand =>
            CommandProvider.Get(NavigateContentBack);
        
        public Command ChangeOrderTypeCommand =>
            CommandProvider.GetForAsync(ChangeOrderTypeAsync);
        
        public Command ChangeDeliverFromCommand =>
            CommandProvider.GetForAsync(ChangeDeliverFromAsync);
        
        public Command ChangeDeliverToCommand =>
            CommandProvider.GetForAsync(ChangeDeliverToAsync);
        
        /// <summary>
        /// Sends analytics only when a restaurant is selected, with a label made of its name, a
        /// dash and its address. The pickup or delivery event is chosen by handoff mode, and any
        /// other mode sends nothing. The store change flow then runs with a loading notification on
        /// the location bar.
        /// </summary>
        private async Task ChangeDeliverFromAsync()
        {
            if (OrderOptionsService.OrderOptions?.Restaurant != null)
            {
                var orderTypeLabel = $"{OrderOptionsService.OrderOptions.Restaurant.Name} - {OrderOptionsService.OrderOptions.Restaurant.Address}";

                if (OrderOptionsService.OrderOptions.HandoffMode == HandoffMode.PickUpWindow)
                {
                    Analytics.Current.TrackLocationBarPickupFrom(orderTypeLabel);
                }
                else if (OrderOptionsService.OrderOptions.HandoffMode == HandoffMode.Dispatch)
                {
                    Analytics.Current.TrackLocationBarDeliverFrom(orderTypeLabel);
                }
            }

            await _operationFactory.Create(LocationBarViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => OrderOptionsService.StartFlowChangeStoreAsync(this, false))
                .ExecuteAsync();
        }

        /// <summary>
        /// City and zip code are passed to analytics as they are, null when no address info is
        /// loaded, before the delivery address flow starts.
        /// </summary>
        private async Task ChangeDeliverToAsync()
        {
            Analytics.Current.TrackLocationBarDeliverTo(
                OrderOptionsService.OrderOptions?.AddressInfo?.City,
                OrderOptionsService.OrderOptions?.AddressInfo?.ZipCode);

            await _operationFactory.Create(LocationBarViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => OrderOptionsService.StartFlowChangeDeliveryAddressAsync(this))
                .ExecuteAsync();
        }

        public override async Task InitializeAsync(MainViewModelParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Not awaited, so the order lookup does not hold up initialization; the badge fills in
            // when the order arrives.
            InitializeBasketBadgeAsync().FireAndForget();

            await OrderOptionsService.InitializeAsync();

            // On recreation the method stops here: no navigation runs and the favorites start item
            // is left as it was.
            if (recreated)
            {
                return;
            }

            // Null parameters or a null FavoriteItem fall back to the favorite products list.
            _favoriteStartItem = parameters?.FavoriteItem ?? FavoriteItemsSource.FavoriteProducts;

            if (!HandleNavigation(parameters))
            {
                // Null parameters or a null MainItem fall back to Home, while an explicit None
                // opens no content at all.
                var item = parameters?.MainItem ?? DefaultItem;

                if (item != MainItem.None)
                {
                    NavigateToItem(item);
                }
            }
        }

        /// <summary>
        /// Checks the parameter objects in a fixed order (home, menu, rewards, favorites) and acts
        /// only on the first non-null one; menu parameters open the Order tab. Unlike
        /// NavigateToItem, it neither consults CanNavigateToItem nor sends tab analytics. It
        /// returns false when parameters is null or all four are null, so the caller can fall back
        /// to a tab value.
        /// </summary>
        public bool HandleNavigation(MainViewModelParameters parameters)
        {
            var homeParameters = parameters?.HomeParameters;
            if (homeParameters != null)
            {
                _navigationService.NavigateToHome(this, homeParameters);
                SelectedItem = MainItem.Home;
                return true;
            }

            var menuParameters = parameters?.MenuParameters;
            if (menuParameters != null)
            {
                _navigationService.NavigateToOrder(this, menuParameters);
                SelectedItem = MainItem.Order;
                return true;
            }

            var rewardsParameters = parameters?.RewardsParameters;
            if (rewardsParameters != null)
            {
                _navigationService.NavigateToRewards(this, rewardsParameters);
                SelectedItem = MainItem.Rewards;
                return true;
            }

            var favoritesParameters = parameters?.FavoritesParameters;
            if (favoritesParameters != null)
            {
                _navigationService.NavigateToFavorites(this, favoritesParameters);
                SelectedItem = MainItem.Favorites;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets the badge only when the current order and its product list exist; otherwise the
        /// count keeps its previous value, which starts at zero.
        /// </summary>
        private async Task InitializeBasketBadgeAsync()
        {
            var order = await _orderService.GetCurrentOrderAsync();

            if (order?.Products != null)
            {
                UpdateMenuBadge(order.Products.Count);
            }
        }

        private void UpdateMenuBadge(int productsCount)
        {
            // Posts to the main thread, so the OrderProductsCount change reaches bound views there
            // whichever thread calls this.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                OrderProductsCount = productsCount;
            });
        }

        private async Task ChangeOrderTypeAsync()
        {
            // Sends true when the current handoff mode is Dispatch, and false otherwise, including
            // when no options are loaded.
            Analytics.Current.TrackLocationBarOrderType(OrderOptionsService.OrderOptions?.HandoffMode == HandoffMode.Dispatch);

            await _operationFactory.Create(LocationBarViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => OrderOptionsService.StartFlowChangeOrderTypeAsync(this, false))
                .ExecuteAsync();
        }

        private void NavigateToItem(MainItem item)
        {
            // Runs before the switch, while SelectedItem still holds the previous tab.
            TrackMenuItemNavigation(item);

            switch (item)
            {
                case MainItem.Home:
                    _navigationService.NavigateToHome(this);
                    SelectedItem = item;
                    break;

                case MainItem.Rewards:
                    _navigationService.NavigateToRewards(this);
                    SelectedItem = item;
                    break;

                case MainItem.Order:
                    _navigationService.NavigateToOrder(this);
                    SelectedItem = item;
                    break;

                // Only the first visit uses the start item from the parameters. For example, after
                // starting with FavoriteProducts, the first tap shows products and every later tap
                // shows recent orders.
                case MainItem.Favorites:
                    var parameters = new FavoritesParameters { FavoriteItem = _favoriteStartItem };
                    _navigationService.NavigateToFavorites(this, parameters);
                    _favoriteStartItem = FavoriteItemsSource.RecentOrders;
                    SelectedItem = item;
                    break;

                case MainItem.Bag:
                    _navigationService.NavigateToOrderReview(this);
                    SelectedItem = item;
                    break;

                // Reached by None and by any value without a case; SelectedItem stays as it was.
                default:
                    _logger.LogDebug($"Tab item {item} is not handled.", item);
                    break;
            }
        }

        /// <summary>
        /// Opens product details without changing SelectedItem.
        /// </summary>
        public void NavigateToProductDetails(ProductDetailsParameters parameters)
        {
            _navigationService.NavigateToProductDetails(this, parameters);
        }

        private bool CanNavigateToItem(MainItem item)
        {
            return item != SelectedItem && item != MainItem.None;
        }

        private void NavigateContentBack()
        {
            NavigateBackInteraction.RaiseRequested();
        }

        /// <summary>
        /// Unlike the Favorites case in NavigateToItem, this uses the caller's parameters as given
        /// and leaves the favorites start item untouched.
        /// </summary>
        public void NavigateToFavorites(FavoritesParameters parameters)
        {
            _navigationService.NavigateToFavorites(this, parameters);
            SelectedItem = MainItem.Favorites;
        }

        /// <summary>
        /// This and NavigateToMenu likewise set the tab directly, sending no analytics and ignoring
        /// CanNavigateToItem.
        /// </summary>
        public void NavigateToRewards(RewardsParameters parameters)
        {
            _navigationService.NavigateToRewards(this, parameters);
            SelectedItem = MainItem.Rewards;
        }

        public void NavigateToMenu(MenuParameters parameters)
        {
            _navigationService.NavigateToOrder(this, parameters);
            SelectedItem = MainItem.Order;
        }

        private void TrackMenuItemNavigation(MainItem item)
        {
            // No event on the first navigation, while SelectedItem is still None. For example,
            // going from Home to Rewards sends "Home" and "Rewards".
            if (SelectedItem != MainItem.None && item != MainItem.None)
            {
                Analytics.Current.TrackNavigationByItems(
                    SelectedItem.ToString(), item.ToString());
            }
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
        }
    }
}
