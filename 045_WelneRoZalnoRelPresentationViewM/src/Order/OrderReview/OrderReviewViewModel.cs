/*
 * Drives the order review screen. It loads the current order from the order service and turns it
 * into bindable state: product rows, dispatch time, the price summary, the restaurant and address
 * texts and the minimum-value warning. It also exposes commands that change quantities, favorites,
 * store, order type, address and time. RefreshOrderAsync is the central path: it replaces Order
 * and ProductItems, recomputes the time display and warning, checks favorites and may then open
 * the upsell picker. Results from other screens enter through HandleResult, which first waits for
 * a completion source that RefreshOrderAsync resolves when it finishes. Checkout runs in a fixed
 * order: time validation, the minimum-value check, a server-side order check, saving special
 * instructions and then navigation.
 */
using WelneRo.ZalnoRel.Application.Services.Menu.Mappers;
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Subscriptions;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Presentation.ViewModels.Base;
using WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;
using WelneRo.ZalnoRel.Presentation.ViewModels.ProductDetails;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Commands;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Order;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using TimeMode = WelneRo.ZalnoRel.Application.Domain.RecentOrders.TimeMode;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Mappers;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Interfaces;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using PickupTimeResult = WelneRo.ZalnoRel.Presentation.ViewModels.Order.PickupTime.PickupTimeResult;
using HandoffMode = WelneRo.Framework.Ordering.HandoffMode;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderReview
{
    /// <summary>
    /// The constructor hands this instance to the order review mediator and to the upsell picker
    /// interactor, so both collaborators hold a reference to it from construction on.
    /// </summary>
    public class OrderReviewViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILifecycleViewModelWithResultHandler
    {
        /// <summary>
        /// The two-option flyout in OnInvalidOrderTimeErrorAsync returns this index when the user
        /// picks its only labelled option, and only that choice opens the time picker.
        /// </summary>
        private const int SelectNewTimeOptionIndex = 0;
        private const int CancelRefreshOrderTimeIndex = -1;
        
        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderService _orderService;
        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IMainMediator _mainMediator;
        private readonly IFavoriteProductsService _favoriteProductsService;
        private readonly IUserService _userService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IBritefenService _britefenService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly IUpsellPickerInteractor _upsellPickerInteractor;

        public string ContinueButtonText { get; } = Strings.OrderReview_Continue_Button;
        /// <summary>
        /// Validate raises this with an empty string when no order time is selected, so the view
        /// can point the user at the time row.
        /// </summary>
        public Interaction<string> HighlightOrderTimeInteraction { get; } = new Interaction<string>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();
        /// <summary>
        /// RefreshPickupTimeIfNeeded shows the future-date warning here or hides it, depending on
        /// the parsed pickup time.
        /// </summary>
        public InlineMessageViewModel PickupTimeInlineMessage { get; } = new InlineMessageViewModel();

        /// <summary>
        /// Set to true right after navigating to the upsell picker and cleared when an
        /// UpsellPickerResult comes back, so later refreshes cannot open a second picker while one
        /// is open.
        /// </summary>
        private bool _isUpsellPickerVisible;
        private string _restaurantTitle;
        private string _restaurantTitleAccessibility;
        private string _orderTypeValue;
        private string _deliveryToAddress;
        private EventHandlerWeakEventSubscription<IOrderOptionsService, OrderOptions> _orderChangedSubscription;
        private string _orderToCustomerTimeTitle;
        private bool _isDispatchMinValueWarning;
        private string _minValueWarningMessage;
        /// <summary>
        /// Holds the upsells last passed to the picker, so a selected upsell can be matched back to
        /// its position by ProductId.
        /// </summary>
        private UpsellItem[] _upsellItems;
        private OrderModel _order;
        private TimeInfo _timeInfo;
        private bool _isLoggedIn;
        private bool _isDataInitialized;
        /// <summary>
        /// Starts as true so no time error shows before the first Validate call.
        /// </summary>
        private bool _isPickupTimeValid = true;
        private bool _isOrderTimeSelected;
        private string _dispatchTime;
        private string _dispatchTimePlaceholder;
        private List<OrderProductItemViewModel> _productItems;
        private string _specialInstructions;
        /// <summary>
        /// Resolved by the finish step of RefreshOrderAsync, whether that load succeeded or failed.
        /// HandleResult awaits it, so screen results are never processed before an order load has
        /// finished. TrySetResult makes later refreshes harmless no-ops.
        /// </summary>
        private readonly TaskCompletionSource<bool> _orderInitializationCompletionSource = new TaskCompletionSource<bool>();

        public OrderReviewViewModel(
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            IOperationFactory operationFactory,
            IOrderService orderService,
            ILoggerFactory loggerFactory,
            IUserInteractionService userInteractionService,
            IOrderReviewMediator orderReviewMediator,
            IMainMediator mainMediator,
            IFavoriteProductsService favoriteProductsService,
            IUserService userService,
            IInAppNotificationService inAppNotificationService,
            IBritefenService britefenService,
            IOrderOptionsService orderOptionsService,
            IUpsellPickerInteractor upsellPickerInteractor)
        {
            _navigationService = navigationService;

            _orderingNavigationService = orderingNavigationService;

            _operationFactory = operationFactory;

            _orderService = orderService;

            _loggerFactory = loggerFactory;

            // The logger takes this class as its category and is used for refresh and upsell
            // failures.
            _logger = _loggerFactory.CreateLogger<OrderReviewViewModel>();

            // Starts as an empty list rather than null. IsEmpty and IsContentVisible both stay
            // false until IsDataInitialized is set.
            ProductItems = new List<OrderProductItemViewModel>();

            _userInteractionService = userInteractionService;
            _mainMediator = mainMediator;
            _favoriteProductsService = favoriteProductsService;
            _userService = userService;
            _inAppNotificationService = inAppNotificationService;
            _britefenService = britefenService;
            _orderOptionsService = orderOptionsService;
            _upsellPickerInteractor = upsellPickerInteractor;
            // Both registrations run last, after every service field is assigned, so any callback
            // they make can use the fields.
            orderReviewMediator.SetOrderReviewViewModel(this);
            _upsellPickerInteractor.Initialize(this);
        }

        /// <summary>
        /// Every member that reads the order is notified here, including the command properties, so
        /// bindings re-query them. Assigning an instance that Equals the current one raises
        /// nothing.
        /// </summary>
        private OrderModel? Order
        {
            get => _order;
            set
            {
                if (Equals(_order, value))
                {
                    return;
                }

                _order = value;

                RaisePropertyChanged(nameof(CustomizeProductCommand));
                RaisePropertyChanged(nameof(NavigateToFeeDetailsCommand));
                RaisePropertyChanged(nameof(OrderPriceDetails));
                RaisePropertyChanged(nameof(PickupLocation));
                RaisePropertyChanged(nameof(PickupLocationDescription));
                RaisePropertyChanged(nameof(IsSpecialInstructionsAvailable));
                RaisePropertyChanged(nameof(Order));
            }
        }

        /// <summary>
        /// ChoosePickupTimeCommand is re-announced because ChoosePickupTime reads TimeInfo.HowTo to
        /// decide whether the picker opens immediately.
        /// </summary>
        private TimeInfo TimeInfo
        {
            get => _timeInfo;
            set
            {
                if (Equals(_timeInfo, value))
                {
                    return;
                }

                _timeInfo = value;
                
                RaisePropertyChanged(nameof(ChoosePickupTimeCommand));
                RaisePropertyChanged(nameof(TimeInfo));
            }
        }

        public TipViewModel TipViewModel { get; }

        /// <summary>
        /// Each command is fetched from CommandProvider on every get. GetForAsync wraps the
        /// Task-returning handlers and Get wraps the synchronous ones.
        /// </summary>
        public Command ChangeRestaurantCommand =>
            CommandProvider.GetForAsync(ChangeRestaurantAsync);

        public Command ChoosePickupTimeCommand =>
            CommandProvider.Get(ChoosePickupTime);

        public Command<OrderProductItemViewModel> CustomizeProductCommand =>
            CommandProvider.Get<OrderProductItemViewModel>(CustomizeProduct);
        
        public Command<OrderProductItemViewModel> ToggleFavoriteProductCommand =>
            CommandProvider.GetForAsync<OrderProductItemViewModel>(ToggleFavoriteProductAsync);

        public Command<OrderProductItemViewModel> IncreaseProductQuantityCommand =>
            CommandProvider.GetForAsync<OrderProductItemViewModel>(IncreaseProductQuantityAsync);

        public Command<OrderProductItemViewModel> DecreaseProductQuantityCommand =>
            CommandProvider.GetForAsync<OrderProductItemViewModel>(DecreaseProductQuantityAsync);

        public Command NavigateToMenuCommand => CommandProvider.Get(NavigateToMenu);

        public Command AddItemsCommand => CommandProvider.Get(AddItemsAction);

        public Command ContinueCommand =>
            CommandProvider.GetForAsync(NavigateToOrderCheckout);

        public Command RefreshOrderCommand =>
            CommandProvider.GetForAsync(RefreshOrderAsync);

        public Command ChangeOrderTypeCommand =>
            CommandProvider.GetForAsync(ChangeOrderTypeAsync);

        public Command ChangeUserAddressCommand =>
            CommandProvider.GetForAsync(ChangeUserAddress);

        public Command NavigateToFeeDetailsCommand =>
            CommandProvider.Get(NavigateToFeeDetails);

        /// <summary>
        /// The string properties set from UpdateStrings share one pattern. An ordinal equality
        /// guard returns early on an unchanged value, then SetValue stores the new one and an
        /// explicit change notification follows.
        /// </summary>
        public string RestaurantTitle
        {
            get => _restaurantTitle;
            private set
            {
                if (string.Equals(_restaurantTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _restaurantTitle, value);
                RaisePropertyChanged(nameof(RestaurantTitle));
            }
        }

        public string RestaurantTitleAccessibility
        {
            get => _restaurantTitleAccessibility;
            private set
            {
                if (string.Equals(_restaurantTitleAccessibility, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _restaurantTitleAccessibility, value);
                RaisePropertyChanged(nameof(RestaurantTitleAccessibility));
            }
        }

        public string OrderTypeValue
        {
            get => _orderTypeValue;
            private set
            {
                if (string.Equals(_orderTypeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _orderTypeValue, value);
                RaisePropertyChanged(nameof(OrderTypeValue));
            }
        }

        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            private set
            {
                if (_isLoggedIn == value)
                {
                    return;
                }

                _isLoggedIn = value;
                RaisePropertyChanged(nameof(IsLoggedIn));
            }
        }

        /// <summary>
        /// IsEmpty and IsContentVisible both depend on this flag, so they are notified together
        /// with it.
        /// </summary>
        public bool IsDataInitialized
        {
            get => _isDataInitialized;
            private set
            {
                if (_isDataInitialized == value)
                {
                    return;
                }

                _isDataInitialized = value;
                RaisePropertyChanged(nameof(IsEmpty));
                RaisePropertyChanged(nameof(IsContentVisible));
                RaisePropertyChanged(nameof(IsDataInitialized));
            }
        }

        /// <summary>
        /// IsEmpty and IsContentVisible are both false until data is initialized, so neither the
        /// empty state nor the list shows during the first load. Afterwards exactly one of them is
        /// true: an empty or null list gives IsEmpty, a non-empty one gives IsContentVisible.
        /// </summary>
        public bool IsEmpty => IsDataInitialized && (ProductItems == null || !ProductItems.Any());

        public bool IsContentVisible => IsDataInitialized && (ProductItems != null && ProductItems.Any());
        
        /// <summary>
        /// Validate sets this to false, and RefreshPickupTimeIfNeeded resets it to true whenever
        /// the time display is rebuilt from an order.
        /// </summary>
        public bool IsPickupTimeValid
        {
            get => _isPickupTimeValid;
            private set
            {
                if (_isPickupTimeValid == value)
                {
                    return;
                }

                _isPickupTimeValid = value;
                RaisePropertyChanged(nameof(IsPickupTimeValid));
            }
        }

        /// <summary>
        /// OnActivated sets this to true when the order service holds a user-wanted pickup time.
        /// Validate copies it into IsPickupTimeValid.
        /// </summary>
        public bool IsOrderTimeSelected
        {
            get => _isOrderTimeSelected;
            private set
            {
                if (_isOrderTimeSelected == value)
                {
                    return;
                }

                _isOrderTimeSelected = value;
                RaisePropertyChanged(nameof(IsOrderTimeSelected));
            }
        }

        /// <summary>
        /// RefreshOrderAsync computes this for each loaded order. While it is true,
        /// NavigateToOrderCheckout stops before any server call.
        /// </summary>
        public bool IsDispatchMinValueWarning
        {
            get => _isDispatchMinValueWarning;
            set
            {
                if (_isDispatchMinValueWarning == value)
                {
                    return;
                }
                
                SetValue(ref _isDispatchMinValueWarning, value);
                RaisePropertyChanged(nameof(IsDispatchMinValueWarning));
            }
        }

        public string MinValueWarningMessage
        {
            get => _minValueWarningMessage;
            private set
            {
                if (string.Equals(_minValueWarningMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _minValueWarningMessage, value);
                RaisePropertyChanged(nameof(MinValueWarningMessage));
            }
        }

        /// <summary>
        /// Without an order or restaurant info this yields an empty string, so the accessibility
        /// text built from it still formats.
        /// </summary>
        public string PickupLocation => Order?.RestaurantInfo?.ShortInfo ?? string.Empty;

        /// <summary>
        /// The choose-time command and the accessibility description both depend on the displayed
        /// time, so both are notified when it changes.
        /// </summary>
        public string DispatchTime
        {
            get => _dispatchTime;
            private set
            {
                if (string.Equals(_dispatchTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dispatchTime = value;

                RaisePropertyChanged(nameof(ChoosePickupTimeCommand));
                RaisePropertyChanged(nameof(PickupTimeDescription));
                RaisePropertyChanged(nameof(DispatchTime));
            }
        }

        /// <summary>
        /// The view shows this text when DispatchTime is empty. It differs for pickup and delivery
        /// orders.
        /// </summary>
        public string DispatchTimePlaceholder
        {
            get => _dispatchTimePlaceholder;
            private set
            {
                if (string.Equals(_dispatchTimePlaceholder, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dispatchTimePlaceholder = value;
                RaisePropertyChanged(nameof(DispatchTimePlaceholder));
            }
        }

        public string OrderToCustomerTimeTitle
        {
            get => _orderToCustomerTimeTitle;
            set
            {
                if (string.Equals(_orderToCustomerTimeTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _orderToCustomerTimeTitle, value);
                RaisePropertyChanged(nameof(OrderToCustomerTimeTitle));
            }
        }

        /// <summary>
        /// Built from PickupLocation on each read. The Order setter announces it, so it follows
        /// order changes.
        /// </summary>
        public string PickupLocationDescription => string.Format(
            Strings.Accessibility_OrderReview_PickUp_Format_Text,
            PickupLocation
        );

        public string PickupTimeDescription => string.Format(
            Strings.Accessibility_OrderReview_PickTime_Format_Text,
            DispatchTime
        );

        /// <summary>
        /// A new price view model is built on every read from the current Order, with the fee
        /// details command as its last argument. Order's setter announces this name, so bindings
        /// pick up a fresh instance after each load.
        /// </summary>
        public OrderPriceViewModel OrderPriceDetails => new OrderPriceViewModel(
            Order,
            false,
            false,
            true,
            NavigateToFeeDetailsCommand);

        /// <summary>
        /// The guard compares list references, so rebuilding the rows in RefreshOrderAsync always
        /// notifies, even when the contents are equal.
        /// </summary>
        public List<OrderProductItemViewModel> ProductItems
        {
            get => _productItems;
            set
            {
                if (Equals(ProductItems, value))
                {
                    return;
                }

                _productItems = value;

                RaisePropertyChanged(nameof(IsEmpty));
                RaisePropertyChanged(nameof(IsContentVisible));
                RaisePropertyChanged(nameof(ProductItems));
            }
        }

        public string SpecialInstructions
        {
            get => _specialInstructions;
            set
            {
                if (string.Equals(_specialInstructions, value, StringComparison.Ordinal))
                {
                    return;
                }

                _specialInstructions = value;
                RaisePropertyChanged(nameof(SpecialInstructions));
            }
        }

        /// <summary>
        /// False while no order is loaded, so the instructions field stays hidden until an order
        /// allows it.
        /// </summary>
        public bool IsSpecialInstructionsAvailable => Order?.IsSpecialInstructionsAvailable ?? false;

        public string DeliveryToAddress
        {
            get => _deliveryToAddress;
            set
            {
                if (string.Equals(_deliveryToAddress, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _deliveryToAddress, value);
                RaisePropertyChanged(nameof(DeliveryToAddress));
            }
        }

        /// <summary>
        /// Strings are set before the guest check. While Order is still null, dispatch mode sets
        /// DeliveryToAddress to null, and pickup mode sets it to an empty string.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            UpdateStrings();
            var isGuest = await _userService.IsGuestAsync();
            IsLoggedIn = !isGuest;
        }

        /// <summary>
        /// Runs on every activation and re-reads whether a pickup time was chosen, since the time
        /// picker screen may have changed it in the meantime.
        /// </summary>
        protected override async void OnActivated()
        {
            base.OnActivated();
            var userPickupTime = await _orderService.GetUserPickupTimeWantedAsync();
            IsOrderTimeSelected = userPickupTime != null;
        }

        /// <summary>
        /// The checkout steps run in order and each can stop the flow: time validation, the
        /// minimum-value warning, a fresh server order check, then saving special instructions,
        /// whose success navigates on.
        /// </summary>
        private async Task NavigateToOrderCheckout()
        {
            if (!Validate())
            {
                return;
            }

            // The checkout engage event is sent after time validation but before the minimum-value
            // check, so it also fires when checkout then stops at that check.
            _britefenService.Engage("checkoutOrder", null);
            
            if (IsDispatchMinValueWarning)
            {
                return;
            }

            // Only the success callback sets this flag. Invalid-time and invalid-cart errors run
            // their handlers and leave it false, which ends checkout here.
            var isOrderUpdated = false;
            await TryUpdateOrderAsync(() => isOrderUpdated = true);
            if (!isOrderUpdated)
            {
                return;
            }

            // Uses the lifecycle token, and the success step also checks it, so navigation is
            // skipped if the screen was torn down while the instructions were being saved.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _orderService.SetSpecialInstructionsAsync(SpecialInstructions))
                .OnSuccessAsync(token =>
                {
                    if (!token.IsCancellationRequested)
                    {
                        SetSpecialInstructionsSuccess();
                    }
                    return Task.CompletedTask;
                })
                .ExecuteAsync(LifecycleCancellationToken);
        }

        /// <summary>
        /// Calls GetOrderAsync with true and maps two domain errors to handlers: an invalid time
        /// offers a new time, and an invalid cart shows the message and reloads. onSuccess tells
        /// the caller that the order passed.
        /// </summary>
        private async Task TryUpdateOrderAsync(Action? onSuccess = null, CancellationToken cancellationToken = default)
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _orderService.GetOrderAsync(true))
                .OnSuccess(checkoutOrder => onSuccess?.Invoke())
                .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                .OnErrorAsync<InvalidCartException>(OnInvalidOrderErrorAsync)
                .ExecuteAsync(cancellationToken);
        }

        /// <summary>
        /// The flyout offers one labelled option and passes null for the second. Only the returned
        /// index 0 opens the pickup time screen; any other result, such as a dismissal, leaves the
        /// user on review.
        /// </summary>
        private async Task OnInvalidOrderTimeErrorAsync(OperationError<InvalidOrderTimeException> error,
            CancellationToken cancellationToken)
        {
            var chosenOption = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                Strings.InvalidOrderTimeError_Title, Strings.InvalidOrderTimeError_Message,
                Strings.InvalidOrderTimeError_SelectNewTime, null);

            if (chosenOption == SelectNewTimeOptionIndex)
            {
                ChoosePickupTime();
            }
        }

        /// <summary>
        /// Shows the exception's own message, then reloads the order so the rows reflect the cart
        /// the server now holds.
        /// </summary>
        private async Task OnInvalidOrderErrorAsync(OperationError<InvalidCartException> error,
            CancellationToken cancellationToken)
        {
            await _userInteractionService.ShowErrorAsync(
                Strings.UserError_Dialog_Tile,
                error.Exception.Message,
                Strings.UserError_Dialog_Action_Ok);
            await RefreshOrderAsync();
        }

        /// <summary>
        /// Validation depends only on whether a time was selected. On failure it also asks the view
        /// to highlight the time row.
        /// </summary>
        private bool Validate()
        {
            IsPickupTimeValid = IsOrderTimeSelected;

            if (!IsPickupTimeValid)
            {
                HighlightOrderTimeInteraction.RaiseRequested(string.Empty);
            }

            return IsPickupTimeValid;
        }

        /// <summary>
        /// City and zip are tracked as null when no order options or address exist. This view model
        /// is passed to the address flow.
        /// </summary>
        private Task ChangeUserAddress()
        {
            Analytics.Current.TrackReviewOrderDeliverTo(_orderOptionsService.OrderOptions?.AddressInfo?.City,
                _orderOptionsService.OrderOptions?.AddressInfo?.ZipCode);
            return _orderOptionsService.StartFlowChangeDeliveryAddressAsync(this);
        }

        /// <summary>
        /// Checkout start is always tracked, but special instructions only when they contain
        /// non-whitespace text.
        /// </summary>
        private void SetSpecialInstructionsSuccess()
        {
            Analytics.Current.TrackCheckoutStart();
            if (!string.IsNullOrWhiteSpace(SpecialInstructions))
            {
                Analytics.Current.TrackSpecialInstructions(SpecialInstructions);
            }

            _navigationService.NavigateToOrderCheckout(this);
        }

        /// <summary>
        /// Tracks the empty-state button text. AddItemsAction navigates to the same menu with a
        /// different analytics event.
        /// </summary>
        private void NavigateToMenu()
        {
            Analytics.Current.TrackExploreMenuNavigation(Strings.OrderReview_EmptyState_Button);
            _mainMediator.NavigateToMenu();
        }
        
        private void AddItemsAction()
        {
            Analytics.Current.TrackReviewOrderAddItemsNavigation();
            _mainMediator.NavigateToMenu();
        }

        /// <summary>
        /// The analytics id joins name and address, for example "Downtown - 12 Oak Rd". Tracking
        /// happens before the confirmation, so cancelled attempts are counted too. The store-change
        /// flow starts only after the user confirms losing the basket, and it is not awaited.
        /// </summary>
        private async Task ChangeRestaurantAsync()
        {
            if (Order?.RestaurantInfo != null)
            {
                var analyticsId = $"{Order.RestaurantInfo.Name} - {Order.RestaurantInfo.Address}";
                if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.PickUpWindow)
                {
                    Analytics.Current.TrackChangePickup(Order.RestaurantInfo?.Id.ToString());
                    Analytics.Current.TrackReviewOrderPickupFrom(analyticsId);
                }
                else if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.Dispatch)
                {
                    Analytics.Current.TrackReviewOrderDeliverFrom(analyticsId);
                }
            }
            if (await ConfirmPossibilityToLooseAllItemsInBasket())
            {
                _orderOptionsService?.StartFlowChangeStoreAsync(this, true);
            }
        }

        /// <summary>
        /// Analytics differ by handoff mode and record the currently shown time. ShowPickerOnStart
        /// is true only when the current TimeInfo is of kind Later, so a scheduled order opens
        /// directly in the picker.
        /// </summary>
        private void ChoosePickupTime()
        {
            if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.PickUpWindow)
            {
                Analytics.Current.TrackPickupTimeStart();
                Analytics.Current.TrackReviewOrderPickupTime(DispatchTime);
            }
            else if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.Dispatch)
            {
                Analytics.Current.TrackReviewOrderDeliveryTime(DispatchTime);
            }

            var parameters = new PickupTimeParameters
            {
                ShowPickerOnStart = TimeInfo.HowTo == TimeInfo.Kind.Later
            };
            _navigationService.NavigateToPickupTime(this, parameters);
        }

        /// <summary>
        /// Opens product details in Update mode, pre-filled with the line's size, customization and
        /// addition option ids, plus its order line Id, so the line's current choices are shown for
        /// editing. Nothing happens when the order has no products.
        /// </summary>
        private void CustomizeProduct(OrderProductItemViewModel productItem)
        {
            if (Order?.Products?.Any() == true)
            {
                var product = productItem.OrderProductModel;
                var sizeOptionId = product.Size?.OptionId;
                var customizationIds = product.Customizations
                    .Select(c => c.OptionId)
                    .ToArray();
                var additionIds = product.Additions
                    .Select(c => c.OptionId)
                    .ToArray();

                var parameters = new ProductDetailsParameters(
                    Order.RestaurantId,
                    product.ProductId,
                    product.Id,
                    sizeOptionId,
                    customizationIds,
                    additionIds,
                    ProductDetailsDisplayMode.Update,
                    productItem.OrderProductModel.ProductImages.ImageUrl
                );

                _mainMediator.NavigateToProductDetails(parameters);
            }
        }

        /// <summary>
        /// The screen name for analytics is the type name without "ViewModel": OrderReviewViewModel
        /// becomes OrderReview. The line's product is converted to a DTO and sent to
        /// AddToOrderAsync, and the order is reloaded on success.
        /// </summary>
        private async Task IncreaseProductQuantityAsync(OrderProductItemViewModel productItem)
        {
            if (Order?.Products?.Any() == true)
            {
                var product = productItem.OrderProductModel;
                Analytics.Current.TrackAddProduct(productItem?.Name, Order?.RestaurantInfo?.Id.ToString(),
                    GetType().Name.Replace(nameof(ViewModel), string.Empty));

                var productDto = product.ToDto();
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => _orderService.AddToOrderAsync(productDto))
                    .OnSuccessAsync(cart => RefreshOrderAsync())
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// The user must confirm first. The whole line is then deleted by its order line Id rather
        /// than lowered by one, and the order is reloaded once the delete succeeds.
        /// </summary>
        private async Task DecreaseProductQuantityAsync(OrderProductItemViewModel productItem)
        {
            if (Order?.Products?.Any() == true)
            {
                Analytics.Current.TrackDeleteProductStart(productItem?.Name, Order?.RestaurantInfo?.Id.ToString());

                if (await _userInteractionService.ShowConfirmBottomSheetAsync(
                    Strings.OrderReview_Delete_Confirmation_Accept_Button,
                    Strings.OrderReview_Delete_Confirmation_Cancel_Button))
                {
                    var product = productItem.OrderProductModel;

                    await _operationFactory.Create(this)
                        .WithLoadingNotification()
                        .WithExpressionAsync(_ => _orderService.DeleteProductFromOrderAsync(product.Id))
                        .OnSuccessAsync(token => OnRemoveProductSuccess(productItem))
                        .ExecuteAsync();
                }
            }
        }

        /// <summary>
        /// Tracks the end of the delete before reloading, so the event records the removed line's
        /// name.
        /// </summary>
        private async Task OnRemoveProductSuccess(OrderProductItemViewModel productItem)
        {
            Analytics.Current.TrackDeleteProductEnd(productItem?.Name);
            await RefreshOrderAsync();
        }

        /// <summary>
        /// This is the central load. GetCurrentOrderAsync(false) replaces Order and the rows, then
        /// the time display, warning, favorites, strings and upsell picker are updated in that
        /// order. On error the screen falls back to the empty state. Either way, the finish step
        /// unblocks HandleResult.
        /// </summary>
        private async Task RefreshOrderAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => _orderService.GetCurrentOrderAsync(false))
                .OnSuccessAsync(async (order, token) =>
                {
                    Order = order;

                    // Rows are rebuilt as new view models for each product. A missing order or
                    // product list yields an empty list, which shows the empty state.
                    ProductItems = Order?.Products?.Select(product => new OrderProductItemViewModel(product, true))
                        .ToList() ?? new List<OrderProductItemViewModel>();

                    SpecialInstructions = Order?.SpecialInstructions;
                    DeliveryToAddress = Order?.DeliveryAddress;

                    // Set after ProductItems so that IsEmpty and IsContentVisible evaluate against
                    // the loaded rows.
                    IsDataInitialized = true;

                    if (order != null)
                    {
                        RefreshPickupTimeIfNeeded();
                        // Only dispatch orders under the minimum show the warning. For example,
                        // subtotal 8 with a minimum of 10 in Dispatch mode gives true, while the
                        // same values in pickup mode give false.
                        IsDispatchMinValueWarning = order.Subtotal < order.MinDispatchOrderValue &&
                                                    order.HandoffMode == HandoffMode.Dispatch;

                        MinValueWarningMessage = string.Format(
                            Strings.Min_Subtotal_Warning,
                            order.MinDispatchOrderValue
                        );

                        // Favorites are checked after ProductItems is replaced, so the flags land
                        // on the rows the view now shows.
                        await CheckFavoriteProductsAsync();
                    }

                    UpdateStrings();
                    // Runs last, after IsEmpty has its final value, because the picker is skipped
                    // for an empty basket.
                    await ShowUpsellPickerIfNeededAsync();
                })
                .OnError<Exception>(error =>
                {
                    // On failure the order is cleared and marked as loaded, so the empty state
                    // shows instead of a stale basket. The error is left marked as not handled.
                    _logger.LogDebug(error.Exception, "Cannot refresh the order");

                    Order = null;
                    ProductItems = new List<OrderProductItemViewModel>();
                    IsDataInitialized = true;
                    error.Handled = false;
                })
                .OnFinish(() => _orderInitializationCompletionSource.TrySetResult(true))
                .ExecuteAsync();
        }

        /// <summary>
        /// Fetches the order and the already-shown flag again, rather than trusting the fields. It
        /// then gives up if the screen is closing or empty, a picker is already open, upsells were
        /// already shown, or no order exists.
        /// </summary>
        private async Task ShowUpsellPickerIfNeededAsync()
        {
            await _operationFactory.Create(this)
                .WithExpressionAsync(async token =>
                {
                    var order = await _orderService.GetCurrentOrderAsync(false);
                    var areUpsellsAlreadyShown = await _orderService.AreUpsellsAlreadyShownAsync();

                    return (order, areUpsellsAlreadyShown);
                })
                .OnSuccessAsync(async (result, token) =>
                {
                    if (LifecycleCancellationToken.IsCancellationRequested ||
                        IsEmpty ||
                        _isUpsellPickerVisible ||
                        result.areUpsellsAlreadyShown ||
                        result.order == null)
                    {
                        return;
                    }

                    // The upsell request is made only after those checks pass. An empty result
                    // does nothing, and errors are only logged.
                    await _operationFactory.Create(this)
                        .WithLoadingNotification()
                        .WithExpressionAsync(c => _upsellPickerInteractor.GetUpsellsAsync())
                        .OnSuccessAsync(async (upsells, _) =>
                        {
                            if (upsells.Any())
                            {
                                _upsellItems = upsells.ToArray();
                                _orderingNavigationService.NavigateToUpsellPickerForResult(this,
                                    new UpsellPickerParameters(upsells));

                                // The service marks upsells as shown right after navigation, so
                                // later refreshes do not reopen the picker for this order.
                                await _orderService.MarkUpsellsAsAlreadyShownAsync(true);
                                _isUpsellPickerVisible = true;
                            }
                        })
                        .OnError<Exception>(error =>
                        {
                            _logger.LogError(error.Exception, "Showing upsell picker failed");
                        })
                        .ExecuteAsync(token);
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// Each row gets its own sequential service call, matched by the row's favorite-product
        /// form of its order model.
        /// </summary>
        private async Task CheckFavoriteProductsAsync()
        {
            foreach (var productItem in ProductItems)
            {
                productItem.IsFavorite =
                    await _favoriteProductsService.GetIsFavoriteAsync(productItem.OrderProductModel.ToFavoriteProduct());
            }
        }

        /// <summary>
        /// All branches wait for an order load first, because several of them read Order. An OK
        /// time result only rebuilds the time display from the current Order. An OK order-option
        /// result reloads only when the restaurant changed. Upsell results reopen nothing. Any
        /// other OK result can request the time picker from checkout.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            await _orderInitializationCompletionSource.Task;

            if (resultCode == ResultCode.Ok && result is PickupTimeResult)
            {
                RefreshPickupTimeIfNeeded();
            }
            else if (resultCode == ResultCode.Ok && result is OrderOptionResult)
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(_ => RefreshOrderIfNeeded())
                    .ExecuteAsync();
            }
            else if (result is UpsellPickerResult upsellResult)
            {
                // Cleared for any result code, so a cancelled picker does not block future upsell
                // checks.
                _isUpsellPickerVisible = false;

                if (resultCode == ResultCode.Ok && upsellResult != null)
                {
                    // Product details needs a numeric id. For example, "1234" parses to 1234 and
                    // opens details in Add mode flagged as a suggested sell, while a non-numeric
                    // id is only logged.
                    if (long.TryParse(upsellResult.SelectedUpsell.ProductId, out var productId))
                    {
                        var parameters = new ProductDetailsParameters(
                            Order.RestaurantId,
                            productId,
                            displayMode: ProductDetailsDisplayMode.Add,
                            isSuggestedSell: true
                        );

                        _mainMediator.NavigateToProductDetails(parameters);
                    }
                    else
                    {
                        _logger.LogError("Unable to display upsell on PDP, product id is not a long value");
                    }
                }
                else
                {
                    // A non-OK upsell result reloads the order instead of opening product details.
                    await RefreshOrderAsync();
                }
            }
            else if(resultCode == ResultCode.Ok)
            {
                var orderCheckoutResult = result as OrderCheckoutResult;
                // Checkout can send the user back with a request to pick a time, which opens the
                // time screen straight from review.
                if (orderCheckoutResult != null && orderCheckoutResult.IsOrderTimeRequested)
                {
                    ChoosePickupTime();
                }
            }
        }

        /// <summary>
        /// Reloads only when the restaurant in the order options differs from the loaded order's
        /// restaurant. Other option changes keep the current order.
        /// </summary>
        private async Task RefreshOrderIfNeeded()
        {
            if (_orderOptionsService.OrderOptions.RestaurantId != Order.RestaurantId)
            {
                await RefreshOrderAsync();
            }
        }
        
        /// <summary>
        /// Rebuilds the time display from the loaded Order without a server call. Valid state is
        /// reset, TimeInfo is recreated, then DispatchTime, the future-date warning and the
        /// placeholder are derived from it.
        /// </summary>
        private void RefreshPickupTimeIfNeeded()
        {
            if (Order == null)
            {
                return;
            }

            IsPickupTimeValid = true;

            // This constant is passed as the last TimeInfo argument alongside the order's own lead
            // time estimate.
            const int minPrepTime = 5;
            TimeInfo = new TimeInfo(
                Order.CurrentPickupTime,
                Order.CurrentPickupMode,
                Order.LeadTimeEstimateMinutes,
                Order.RestaurantOnline,
                Order.GetDeliveryModeWorkingHours(),
                Order.RestaurantInfo,
                minPrepTime
            );

            // Only an Advance-mode order with a parseable time can be a future date. Asap and
            // unparseable times never trigger the warning.
            var isFutureDate = false;
            // Asap shows a fixed label and a parsed Advance time shows a formatted date and time.
            // Any other case clears DispatchTime so the placeholder appears.
            if (Order.CurrentPickupMode == TimeMode.Asap)
            {
                DispatchTime = Strings.OrderReview_OrderTime_Asap;
            }
            else if (Order.CurrentPickupMode == TimeMode.Advance &&
                     TimeInfo.TryParseOrderDateTime(Order.CurrentPickupTime, out var pickupDateTime))
            {
                DispatchTime = DateFormatter.FormatDateAtTime(pickupDateTime);
                isFutureDate = Order.RestaurantInfo.IsOrderMovedToTheFutureDay(pickupDateTime);
            }
            else
            {
                DispatchTime = string.Empty;
            }

            // The warning shows only when the user actually picked a time and it falls on a later
            // day. Otherwise any earlier warning is hidden.
            if (IsOrderTimeSelected && isFutureDate)
            {
                PickupTimeInlineMessage.ShowMessage(Strings.PickupTime_FutureDate_Warning, InlineMessageType.Warning);
            }
            else
            {
                PickupTimeInlineMessage.Hide();
            }
            
            // Every mode except PickUpWindow, including Dispatch, uses the delivery placeholder
            // text.
            DispatchTimePlaceholder = Order.HandoffMode == HandoffMode.PickUpWindow
                ? Strings.OrderReview_OrderTime_Pickup_Empty
                : Strings.OrderReview_OrderTime_Delivery_Empty;
        }

        /// <summary>
        /// The current IsFavorite flag picks delete or add. Only on success is the flag flipped,
        /// through UpdateProductFavoriteState.
        /// </summary>
        private async Task ToggleFavoriteProductAsync(OrderProductItemViewModel productItem)
        {
            await _operationFactory.Create(this)
                .WithExpressionAsync(arg =>
                {
                    var product = productItem.OrderProductModel.ToProduct();
                    return productItem.IsFavorite
                        ? _favoriteProductsService.DeleteFavoriteProductAsync(product)
                        : _favoriteProductsService.AddFavoriteProductAsync(product);
                })
                .OnSuccess(_ => UpdateProductFavoriteState(productItem, !productItem.IsFavorite))
                .ExecuteAsync();
        }

        /// <summary>
        /// The engage event fires before the null check. Every row whose favorite-product form
        /// equals the toggled one gets the new flag, so repeated lines of the same product stay in
        /// sync. The confirmation and tracking fire only when adding.
        /// </summary>
        private void UpdateProductFavoriteState(OrderProductItemViewModel productItem, bool isFavorite)
        {
            EngageFavoriteButtonClickBritefenEvent(productItem);
            var currentFavoriteProduct = productItem?.OrderProductModel?.ToFavoriteProduct();
            if (currentFavoriteProduct == null)
            {
                return;
            }

            var currentProductItems = ProductItems
                .Where(product => currentFavoriteProduct.Equals(product?.OrderProductModel?.ToFavoriteProduct()))
                .ToList();

            foreach (var product in currentProductItems)
            {
                product.IsFavorite = isFavorite;
            }
            
            if (currentProductItems.Any() & isFavorite)
            {
                Analytics.Current.TrackCheckoutFavoriteProduct(productItem?.Name,
                    GetType().Name.Replace(nameof(ViewModel), string.Empty));
                _inAppNotificationService.PushNotificationAsync(
                    message: Strings.ProductDetails_AddToFavorite_Notification)
                    .FireAndForget();
            }
        }
        
        /// <summary>
        /// Sends the order line Id and product name under fixed keys with the selectFavorite event.
        /// </summary>
        private void EngageFavoriteButtonClickBritefenEvent(OrderProductItemViewModel productItem)
        {
            Dictionary<string, object> itemData = new Dictionary<string, object>();
            itemData.Add("productId", productItem.OrderProductModel.Id);
            itemData.Add("productName", productItem.OrderProductModel.Name);
            _britefenService.Engage("selectFavorite", itemData);
        }

        private void EngageIsOrNotFavoriteBritefenEvent(OrderProductItemViewModel productItem, bool isFavorite)
        {
            Dictionary<string, object> itemData = new Dictionary<string, object>();
            itemData.Add("productId", productItem.OrderProductModel.Id);
            itemData.Add("productName", productItem.OrderProductModel.Name);
        }

        /// <summary>
        /// The confirmation comes first. The tracked flag records whether the order was in Dispatch
        /// mode before the change, and the flow is started without being awaited.
        /// </summary>
        private async Task ChangeOrderTypeAsync()
        {
            if (await ConfirmPossibilityToLooseAllItemsInBasket())
            {
                Analytics.Current.TrackReviewOrderOrderType(
                    _orderOptionsService.OrderOptions?.HandoffMode == HandoffMode.Dispatch);

                _orderOptionsService.StartFlowChangeOrderTypeAsync(this, true);
            }
        }
        
        /// <summary>
        /// Texts follow the handoff mode of the order options, not of the loaded Order. Pickup mode
        /// clears the delivery address, while dispatch mode copies it from Order.
        /// </summary>
        private void UpdateStrings()
        {
            if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.Dispatch)
            {
                RestaurantTitleAccessibility = Strings.Accessibility_OrderLocation_Dispatch_Hint;
                RestaurantTitle = Strings.OrderLocation_Dispatch_Title;
                OrderTypeValue = Strings.OrderType_Delivery;
                DeliveryToAddress = Order?.DeliveryAddress;
                OrderToCustomerTimeTitle = Strings.OrderTime_DeliveryTime_Title;
            }
            else
            {
                RestaurantTitleAccessibility = Strings.Accessibility_OrderLocation_PickingUp_Hint;
                RestaurantTitle = Strings.OrderLocation_PickingUp_Title;
                OrderTypeValue = Strings.OrderType_PickUp;
                DeliveryToAddress = string.Empty;
                OrderToCustomerTimeTitle = Strings.OrderTime_PickupTime_Title;
            }
        }

        /// <summary>
        /// Both the store change and the order type change proceed only when this confirmation
        /// returns true.
        /// </summary>
        private Task<bool> ConfirmPossibilityToLooseAllItemsInBasket()
        {
            return _userInteractionService.ShowConfirmBottomOverlayAsync(
                Strings.OrderReview_Change_OrderType_Dialog_Title,
                Strings.Change_OrderType_Dialog_SubTitle,
                Strings.Change_OrderType_Dialog_Proceed_Button,
                Strings.Change_OrderType_Dialog_Cancel_Button);
        }
        
        /// <summary>
        /// Fees are read from the currently loaded Order when the details screen is opened.
        /// </summary>
        private void NavigateToFeeDetails()
        {
            var parameters = new FeeDetailsParameters(Order.GetFees());
            _navigationService.NavigateToFeeDetails(this, parameters);
        }

        /// <summary>
        /// Matches the selected upsell to the stored array by ProductId and returns that item's
        /// position. First throws if no stored item matches.
        /// </summary>
        private int GetIndexOfSelectedUpsell(UpsellItem selectedUpsell)
        {
            var upsell = _upsellItems.First(t => t.ProductId == selectedUpsell.ProductId);
            return Array.IndexOf(_upsellItems, upsell);
        }
    }
}
