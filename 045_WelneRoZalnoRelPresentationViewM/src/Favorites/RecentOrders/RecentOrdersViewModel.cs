/*
 * Loads the user's recent orders into grouped collections and lets the user reorder one into the
 * basket. A refresh checks guest status and fetches the orders. Each order becomes a group made of
 * a parent item and its product items, and the groups replace the contents of a keyed cache bound
 * to RecentOrders; every cache change re-raises the derived empty and invalid flags. IsGuest,
 * IsErrorState and IsDataInitialized feed those flags, so each of their setters notifies them as
 * well. Reordering checks that the order can be recreated, asks for confirmation when the basket
 * has items or the restaurant differs, then creates the order inside an operation that shows a
 * loading notification.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using DynamicData.Binding;
using WelneRo.Framework.Operations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.RecentOrders
{
    public class RecentOrdersViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus
    {
        #region Fields

        private readonly INavigationService _navigationService;

        private readonly IOperationFactory _operationFactory;

        private readonly IOrderService _orderService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IMainMediator _mainMediator;
        private readonly IUserService _userService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly ILogger _logger;

        /// <summary>
        /// Collects the cache subscription created in the constructor.
        /// </summary>
        private readonly DisposableCollection _disposables = new DisposableCollection();

        /// <summary>
        /// A read-only view filled by Bind in the constructor; it mirrors whatever _ordersCache
        /// holds.
        /// </summary>
        private readonly ReadOnlyObservableCollection<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>> _orders;

        /// <summary>
        /// Set only by UpdateOrderStateAsync; when false, a reorder asks before replacing the
        /// basket.
        /// </summary>
        private bool _isBasketEmpty;

        /// <summary>
        /// Set to true only from the OnFinish callback of a refresh operation; no code here sets it
        /// back to false.
        /// </summary>
        private bool _isDataInitialized;

        private bool _isErrorState;

        private bool _isGuest;

        /// <summary>
        /// Keyed by the parent order item's Id, so AddOrUpdate with a repeated Id replaces the
        /// earlier group and each order appears once.
        /// </summary>
        private readonly SourceCache<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>, string> _ordersCache =
           new SourceCache<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>, string>(t => t.Key.Id);

        #endregion

        #region Constructors

        public RecentOrdersViewModel(
            INavigationService navigationService,
            IOperationFactory operationFactory,
            IOrderService orderService,
            IUserInteractionService userInteractionService,
            IInAppNotificationService inAppNotificationService,
            IMainMediator mainMediator,
            IUserService userService,
            IAuthenticationService authenticationService,
            ILoggerFactory loggerFactory,
            IOrderOptionsService orderOptionsService)
        {
            _navigationService = navigationService;
            _operationFactory = operationFactory;
            _orderService = orderService;
            _userInteractionService = userInteractionService;
            _mainMediator = mainMediator;
            _inAppNotificationService = inAppNotificationService;
            _userService = userService;
            _authenticationService = authenticationService;
            _orderOptionsService = orderOptionsService;
            _logger = loggerFactory.CreateLogger<RecentOrdersViewModel>();

            // Connect streams the cache's change sets, Bind mirrors them into _orders, and
            // Subscribe calls OnOrdersCollectionChanged after each change set.
            _ordersCache
                .Connect()
                .Bind(out _orders)
                .Subscribe(OnOrdersCollectionChanged)
                .DisposeWith(_disposables);
        }

        #endregion

        #region Properties

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public bool IsBasketEmpty
        {
            get => _isBasketEmpty;
            private set
            {
                if (_isBasketEmpty == value)
                {
                    return;
                }

                _isBasketEmpty = value;
                RaisePropertyChanged(nameof(IsBasketEmpty));
            }
        }

        /// <summary>
        /// State when IsNotValid == true, means that we do not have orders and should show empty state with corresponding text
        /// </summary>
        public bool IsEmptyState => IsDataInitialized && !IsGuest && IsErrorState == false && RecentOrders.Any() == false;

        /// <summary>
        /// Private and false until the first refresh finishes, which keeps IsEmptyState false while
        /// loading so the empty text doesn't flash.
        /// </summary>
        private bool IsDataInitialized
        {
            get => _isDataInitialized;
            set
            {
                if (_isDataInitialized == value)
                {
                    return;
                }

                _isDataInitialized = value;
                // IsEmptyState and IsNotValid are computed properties with no notification of
                // their own, so every input they read must raise them.
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsDataInitialized));
            }
        }

        /// <summary>
        /// State when orders can't be refreshed
        /// </summary>
        public bool IsErrorState
        {
            // Set by RefreshRecentOrdersAsync when loading fails, and cleared at the start of each
            // refresh.
            get => _isErrorState;
            private set
            {
                if (_isErrorState == value)
                {
                    return;
                }

                _isErrorState = value;
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsErrorState));
            }
        }

        public bool IsGuest
        {
            // Filled from the user service on each refresh; while true, no orders are fetched.
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged(nameof(IsEmptyState));
                RaisePropertyChanged(nameof(IsNotValid));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        /// <summary>
        /// State flag that inform us if we can show orders or need to show empty or error states
        /// </summary>
        public bool IsNotValid => IsGuest || IsEmptyState || IsErrorState;
        /// <summary>
        /// IsEmptyState reads Any() on this collection, so it depends on the cache contents.
        /// </summary>
        public ReadOnlyObservableCollection<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>> RecentOrders => _orders;

        public Command RefreshRecentOrdersCommand => CommandProvider
            .GetForAsync(RefreshRecentOrdersAndEmptyStateAsync);

        public Command<RecentOrderItemViewModel> AddToBasketCommand => CommandProvider
            .GetForAsync<RecentOrderItemViewModel>(AddToBasketActionAsync);

        public Command NavigateToMenuCommand => CommandProvider
            .Get(NavigateToMenu);

        public Command NavigateToWelcomeCommand => CommandProvider
            .GetForAsync(NavigateWelcomeScreenAsync);

        #endregion

        #region Methods

        /// <summary>
        /// The error and guest flags are cleared before the operation, so a retry after a failure
        /// starts from a non-error state. The loading notification has zero delay, so it shows at
        /// once.
        /// </summary>
        private async Task RefreshRecentOrdersAndEmptyStateAsync()
        {
            IsErrorState = false;
            IsGuest = false;
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 0)
                .WithExpressionAsync(RefreshRecentOrdersAsync)
                .OnFinish(() => IsDataInitialized = true)
                .ExecuteAsync();
        }

        /// <summary>
        /// A guest returns before any fetch, which leaves the earlier cache contents untouched.
        /// Cancellation is rethrown without setting the error flag; any other exception sets
        /// IsErrorState and is rethrown so the operation still sees the failure.
        /// </summary>
        private async Task RefreshRecentOrdersAsync(CancellationToken cancellationToken)
        {
            try
            {
                IsGuest = await _userService.IsGuestAsync();
                if (IsGuest)
                {
                    return;
                }

                var recentOrders = await _orderService.GetRecentOrdersAsync(cancellationToken);

                HandleRecentOrdersUpdate(recentOrders);
                // Runs after the orders are placed in the cache, so IsBasketEmpty is current
                // before the user can reorder.
                await UpdateOrderStateAsync();
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception)
            {
                IsErrorState = true;
                throw;
            }
        }

        /// <summary>
        /// A null or empty list leaves the cache as it was, so earlier orders stay visible. For
        /// example, three orders give three groups, each made of the parent from Create followed by
        /// the children from CreateRange.
        /// </summary>
        private void HandleRecentOrdersUpdate(IReadOnlyCollection<RecentOrder> orders)
        {
            if (orders != null && orders.Any())
            {
                var groups = new List<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>>();
                foreach (var orderModel in orders)
                {
                    var parent = RecentOrderItemViewModel.Create(orderModel);
                    var children = RecentOrderItemViewModel.CreateRange(orderModel);
                    var group = new ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>(parent);
                    group.AddRange(children);
                    groups.Add(group);
                }

                RefreshOrders(groups);
            }
        }

        private void RefreshOrders(List<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>> orders)
        {
            // No cache update happens once the lifecycle token is cancelled.
            if (!LifecycleCancellationToken.IsCancellationRequested)
            {
                // Clear and AddOrUpdate run inside one Edit, so subscribers get a single change
                // set and orders missing from the new list are dropped.
                _ordersCache.Edit(
                    innerCache =>
                    {
                        innerCache.Clear();
                        innerCache.AddOrUpdate(orders);
                    });
            }
        }

        /// <summary>
        /// The change set itself is ignored; only the flags that read RecentOrders.Any() are
        /// re-raised.
        /// </summary>
        private void OnOrdersCollectionChanged(IChangeSet<ObservableCollection<RecentOrderItemViewModel, RecentOrderProductItemViewModel>, string> obj)
        {
            RaisePropertyChanged(nameof(IsEmptyState));
            RaisePropertyChanged(nameof(IsNotValid));
        }

        private async Task UpdateOrderStateAsync()
        {
            var currentOrder = await _orderService.GetCurrentOrderAsync(false);
            // The basket counts as empty when there is no current order or it has no products.
            IsBasketEmpty = currentOrder == null || !currentOrder.Products.Any();
        }

        private void TrackAddToBasket(RecentOrderItemViewModel order)
        {
            if (order?.Model == null)
            {
                return;
            }

            // A null product list gives an empty string; otherwise the names are joined with ";",
            // for example "Burger;Fries".
            string productNames = string.Join(";", order.Model.Products?.Select(p => p.Name) ?? Enumerable.Empty<string>());
            // Total and Date are formatted with the invariant culture, so the tracked values don't
            // vary with the device locale.
            Analytics.Current.TrackAddToBasketOrderAgain(productNames, order.Model.Total.ToString(CultureInfo.InvariantCulture),
                order.Model.RestaurantId.ToString(),
                order.Model.Id, order.Model.HandoffMode == HandoffMode.PickUpWindow,
                order.Model.Date.ToString(CultureInfo.InvariantCulture), IsGuest);
        }

        /// <summary>
        /// Tracking happens before any check, so it also records attempts that are later rejected
        /// or cancelled.
        /// </summary>
        private async Task AddToBasketActionAsync(RecentOrderItemViewModel recentOrder)
        {
            if (recentOrder == null)
            {
                return;
            }
            TrackAddToBasket(recentOrder);
            var changeOrderOptionsAreOkay = recentOrder.IsPossibleToCreateOrder;
            if (!changeOrderOptionsAreOkay)
            {
                await _userInteractionService.ShowErrorAsync(
                    Strings.UserError_Dialog_Tile,
                    Strings.RecentOrders_AddToBasketUnavailable_Text,
                    Strings.UserError_Dialog_Action_Ok);
                return;
            }

            // True when the basket already holds products, which means the reorder would replace
            // them.
            var shouldWarnForBasketEmpty = !IsBasketEmpty;
            // When no order options are set, the reorder's restaurant is compared against null.
            var shouldWarnForLocationChange = recentOrder.RestaurantId != _orderOptionsService.OrderOptions?.RestaurantId;

            string message = null;

            // When both warnings apply, the combined text is used; when only the basket warning
            // applies, the reset text is used; when only the location warning applies, the
            // change-location text is used. When neither applies, no dialog is shown and
            // changeOrderOptionsAreOkay stays true from the earlier check.
            if (shouldWarnForBasketEmpty)
            {
                message = shouldWarnForLocationChange
                    ? Strings.RecentOrders_AddToBasketChangeLocationAndResetBasketConfirmationDescription_Text
                    : Strings.RecentOrders_AddToBasketResetBasketConfirmationDescription_Text;
            }
            else if (shouldWarnForLocationChange)
            {
                message = Strings.RecentOrders_AddToBasketChangeLocationConfirmationDescription_Text;
            }

            if (shouldWarnForBasketEmpty || shouldWarnForLocationChange)
            {
                // Cancelling the overlay gives false, and then nothing is created.
                changeOrderOptionsAreOkay = await _userInteractionService.ShowConfirmBottomOverlayAsync(
                    Strings.RecentOrders_AddToBasketConfirmationTitle_Text,
                    message,
                    Strings.RecentOrders_AddToBasketConfirm_Text,
                    Strings.RecentOrders_AddToBasketCancel_Text);
            }

            if (changeOrderOptionsAreOkay)
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification(delay: 0)
                    .WithExpressionAsync(
                        _ =>
                        {
                            // The create task is returned as the operation's result, so the
                            // operation waits for it and the success callback follows its
                            // completion.
                            var resultTask = _orderService.CreateFromRecentOrderAsync(recentOrder.Model);
                            _orderOptionsService.SetOrderOptionsAsync(
                                recentOrder.RestaurantId,
                                recentOrder.Model.DeliveryAddress.MapToAddressInfo());
                            return resultTask;
                        })
                    .OnSuccessAsync(
                        c =>
                        {
                            // The location flag picks which notification text is pushed after
                            // success.
                            return OnOrderSuccessAsync(shouldWarnForLocationChange);
                        })
                    .ExecuteAsync();
            }
        }

        private async Task OnOrderSuccessAsync(bool wasLocationChanged)
        {
            // Refreshing IsBasketEmpty here means the next reorder warns about the basket that was
            // just filled.
            await UpdateOrderStateAsync();
            await _inAppNotificationService.PushNotificationAsync(
                wasLocationChanged ? Strings.RecentOrders_LocationChange_Notification : Strings.RecentOrders_AddToBasket_Notification);
        }

        private void NavigateToMenu()
        {
            // Tracks the explore-menu event before handing navigation to the main mediator.
            Analytics.Current.TrackExploreMenuNavigation(Strings.RecentOrders_ExploreMenuButton);
            _mainMediator.NavigateToMenu();
        }

        private async Task NavigateWelcomeScreenAsync()
        {
            // The session is cleared inside an operation with an immediate loading notification;
            // navigation to the welcome screen happens only in the success callback.
            await _operationFactory.Create(this)
                .WithLoadingNotification(delay: 0)
                .WithExpressionAsync(cancelToken => _authenticationService.ClearSessionAsync())
                .OnSuccess(_ =>
                {
                    _navigationService.NavigateToWelcome();
                })
                .ExecuteAsync();
        }
        #endregion
    }
}
