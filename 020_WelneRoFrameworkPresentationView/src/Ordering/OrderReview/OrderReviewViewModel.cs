/*
 * The view model behind the order review screen: it loads the checkout order, builds the child
 * view models for details, products, promo code, special instructions and totals, and sends the
 * user on to checkout, menu, pickup time or upsell screens. InitializeAsync creates the children,
 * loads data and then completes _initializationCompletionSource. OnActivate waits on that before
 * it subscribes to the order and checkout-order streams and hands those streams to the children.
 * After that, order changes refresh the checkout info quietly, and the checkout command fetches
 * fresh data and validates it before navigating. Not-found, invalid-order and invalid-time errors
 * go to the same handlers on every load path, and HandleResult dispatches the results of the
 * screens this view model opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Domain.Base;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Globalization;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.Framework.Ordering.Upsells.Views;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.InlineMessage;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.OrderPromoCode;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderDetails;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts;
using WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTotal;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;
using WelneRo.Framework.Presentation.Views.Ordering.PickupTime;
using WelneRo.Framework.Presentation.Views.SelectProductFlow;
using WelneRo.Framework.Presentation.Views.SpecialInstructions;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderReview
{
    public class OrderReviewViewModel : LifecycleViewModelBase<OrderReviewParameters>, ILifecycleViewModelWithResultHandler,
        IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Indexes returned by the two-option flyout in OnOrderInvalidErrorAsync. 0 is the first
        /// option (update order), which rebuilds the cart. 1 is the second option (reset order),
        /// which creates a new cart. Any other value does nothing.
        /// </summary>
        private const int RebuildCartOptionIndex = 0;
        private const int CreateNewCartOptionIndex = 1;

        /// <summary>
        /// Values returned by the pickup-time flyout in IsPickupTimeValidAsync. -1 cancels
        /// checkout, 0 keeps the order's time, and 1 cancels and opens pickup-time selection. Any
        /// other value leaves the result valid.
        /// </summary>
        private const int CancelOrderingOptionIndex = -1;
        private const int ContinueOrderingOptionIndex = 0;
        private const int ChangeTimeOrderingOptionIndex = 1;

        /// <summary>
        /// Set to true at the end of InitializeAsync. OnActivate awaits its Task, so subscriptions
        /// and child Init calls wait until the child view models exist and the first load has run.
        /// </summary>
        private readonly TaskCompletionSource<bool> _initializationCompletionSource =
            new TaskCompletionSource<bool>();

        private readonly INavigationService _navigationService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService _frameworkOrderingNavigationService;
        private readonly IMenuNavigationService _menuNavigationService;
        private readonly IGetCheckoutOrderCommand _getCheckoutOrderCommand;
        private readonly IGetFavoriteProductsCommand _getFavoriteProductCommand;
        private readonly IGetFavoriteProductsObservableCommand _getFavoriteProductObservableCommand;
        private readonly ISetOrderSpecialInstructionsCommand _setOrderSpecialInstructionsCommand;
        private readonly ICreateNewOrderCommand _createNewOrderCommand;
        private readonly IRebuildCartCommand _rebuildCartCommand;
        private readonly IOrderRepository _orderRepository;
        private readonly ICheckoutOrderContainer _checkoutOrderContainer;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private readonly ILogger _logger;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly IOrderDetailsInteractor _orderDetailsInteractor;
        private readonly IEditProductInteractor _editProductInteractor;
        private readonly IOrderPromoCodeInteractor _promoCodeButtonInteractor;
        private readonly IToggleFeatureConfig _toggleFeatureConfig;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;
        private readonly IEnvironmentConfig _environmentConfig;
        private readonly IGetUpsellsCommand _getUpsellsCommand;
        private readonly IMenuService _menuService;
        private readonly IOrderReviewInteractor _orderReviewInteractor;

        /// <summary>
        /// Holds the latest value pushed by CheckoutOrderChanged and is null until the first push.
        /// SpecialInstructions, NavigateToCheckout and SetSpecialInstructionAsync read through it
        /// without a null check on the field itself.
        /// </summary>
        private CheckoutOrder _checkoutOrder;
        private string _title;
        private bool _isGuest;
        private bool _isEmptyOrder;
        private OrderDetailsViewModel _orderDetailsViewModel;
        private OrderProductsViewModel _orderProductsViewModel;
        private SpecialInstructionInfoViewModel _specialInstructionInfoViewModel;
        private OrderPromoCodeViewModel _orderPromoCodeViewModel;
        private InlineMessageViewModel _inlineMessageViewModel;
        private AlternativeScreenStateComponentViewModel _alternativeScreenStateComponentViewModel;

        /// <summary>
        /// NavigateToCheckoutCommand can run only while this reports that it is not loading.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } =
            new ActivityIndicatorViewModel();

        /// <summary>
        /// Raised by Validate with the Key of the field that failed, either the table number or the
        /// order total, so the view can highlight that field.
        /// </summary>
        public Interaction<string> HighlightInvalidFieldInteraction { get; } = new Interaction<string>();

        public OrderReviewViewModel(
            INavigationService navigationService,
            IOrderingNavigationService orderingNavigationService,
            WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService frameworkOrderingNavigationService,
            IMenuNavigationService menuNavigationService,
            IGetCheckoutOrderCommand getCheckoutOrderCommand,
            IGetFavoriteProductsCommand getFavoriteProductCommand,
            IGetFavoriteProductsObservableCommand getFavoriteProductObservableCommand,
            ISetOrderSpecialInstructionsCommand setOrderSpecialInstructionsCommand,
            ICreateNewOrderCommand createNewOrderCommand,
            IRebuildCartCommand rebuildCartCommand,
            IOrderRepository orderRepository,
            ICheckoutOrderContainer checkoutOrderContainer,
            ISchedulerProvider schedulerProvider,
            IOperationFactory operationFactory,
            IUserService userService,
            IUserInteractionService userInteractionService,
            IFeatureTogglesService featureTogglesService,
            IOrderDetailsInteractor orderDetailsInteractor,
            IEditProductInteractor editProductInteractor,
            IOrderPromoCodeInteractor promoCodeButtonInteractor,
            ILoggerFactory loggerFactory,
            IToggleFeatureConfig toggleFeatureConfig,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor,
            IEnvironmentConfig environmentConfig,
            IGetUpsellsCommand getUpsellsCommand,
            IMenuService menuService,
            IOrderReviewInteractor orderReviewInteractor
        )
        {
            _navigationService = navigationService;
            _orderingNavigationService = orderingNavigationService;
            _frameworkOrderingNavigationService = frameworkOrderingNavigationService;
            _menuNavigationService = menuNavigationService;
            _getCheckoutOrderCommand = getCheckoutOrderCommand;
            _getFavoriteProductCommand = getFavoriteProductCommand;
            _getFavoriteProductObservableCommand = getFavoriteProductObservableCommand;
            _setOrderSpecialInstructionsCommand = setOrderSpecialInstructionsCommand;
            _createNewOrderCommand = createNewOrderCommand;
            _rebuildCartCommand = rebuildCartCommand;
            _orderRepository = orderRepository;
            _checkoutOrderContainer = checkoutOrderContainer;
            _schedulerProvider = schedulerProvider;
            _operationFactory = operationFactory;
            _userService = userService;
            _logger = loggerFactory.CreateLogger<OrderReviewViewModel>();
            _userInteractionService = userInteractionService;
            _featureTogglesService = featureTogglesService;
            _toggleFeatureConfig = toggleFeatureConfig;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;
            _environmentConfig = environmentConfig;
            _getUpsellsCommand = getUpsellsCommand;
            _menuService = menuService;
            _orderReviewInteractor = orderReviewInteractor;

            _promoCodeButtonInteractor = promoCodeButtonInteractor;
            // Each interactor gets this view model's operation factory here, before
            // InitializeAsync builds the child view models that use it.
            _promoCodeButtonInteractor.SetOperationFactory(operationFactory);

            _orderDetailsInteractor = orderDetailsInteractor;
            _orderDetailsInteractor.SetOperationFactory(operationFactory);

            _editProductInteractor = editProductInteractor;
            _editProductInteractor.SetOperationFactory(operationFactory);

            // Unlike the other children, the total view model is built in the constructor and
            // never replaced, so it exists before InitializeAsync runs.
            OrderTotalViewModel = new OrderTotalViewModel(frameworkOrderingNavigationService);
        }

        /// <summary>
        /// True only when the current environment is Prod.
        /// </summary>
        public bool PreventTakingScreenshot => _environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod;

        public string Title
        {
            get => _title;
            private set
            {
                // string.Equals treats two nulls as equal and compares ordinally, so only a real
                // change raises PropertyChanged. The setters below follow the same rule.
                if (string.Equals(_title, value))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged();
            }
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged();
            }
        }

        public bool IsEmptyOrder
        {
            get => _isEmptyOrder;
            private set
            {
                if (_isEmptyOrder == value)
                {
                    return;
                }

                _isEmptyOrder = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Reads through _checkoutOrder, so it can only be used after CheckoutOrderChanged has set
        /// that field.
        /// </summary>
        public string SpecialInstructions => _checkoutOrder.Order.SpecialInstructions;

        public OrderDetailsViewModel OrderDetailsViewModel
        {
            get => _orderDetailsViewModel;
            private set
            {
                // object.Equals returns early for the same instance or for null over null.
                // Replacing a child with a new instance always notifies the view.
                if (Equals(_orderDetailsViewModel, value))
                {
                    return;
                }

                _orderDetailsViewModel = value;
                RaisePropertyChanged();
            }
        }

        public OrderProductsViewModel OrderProductsViewModel
        {
            get => _orderProductsViewModel;
            private set
            {
                if (Equals(_orderProductsViewModel, value))
                {
                    return;
                }

                _orderProductsViewModel = value;
                RaisePropertyChanged();
            }
        }

        public SpecialInstructionInfoViewModel SpecialInstructionInfoViewModel
        {
            get => _specialInstructionInfoViewModel;
            private set
            {
                if (Equals(_specialInstructionInfoViewModel, value))
                {
                    return;
                }

                _specialInstructionInfoViewModel = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Get-only and assigned once in the constructor, so it needs no change notification.
        /// </summary>
        public OrderTotalViewModel OrderTotalViewModel { get; }

        public OrderPromoCodeViewModel OrderPromoCodeViewModel
        {
            get => _orderPromoCodeViewModel;
            private set
            {
                if (Equals(_orderPromoCodeViewModel, value))
                {
                    return;
                }

                _orderPromoCodeViewModel = value;
                RaisePropertyChanged();
            }
        }

        public InlineMessageViewModel ValidationInlineMessageViewModel
        {
            get => _inlineMessageViewModel;
            private set
            {
                if (Equals(_inlineMessageViewModel, value))
                {
                    return;
                }

                _inlineMessageViewModel = value;
                RaisePropertyChanged();
            }
        }

        public AlternativeScreenStateComponentViewModel EmptyStateViewModel
        {
            get => _alternativeScreenStateComponentViewModel;
            private set
            {
                if (Equals(_alternativeScreenStateComponentViewModel, value))
                {
                    return;
                }

                _alternativeScreenStateComponentViewModel = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Opens the menu, which is the same destination as the empty-state action.
        /// </summary>
        public Command AddItemsCommand => CommandProvider.Get(AddItems);

        /// <summary>
        /// Asynchronous, and disabled while ActivityIndicatorViewModel is loading, so the checkout
        /// fetch cannot start while another loading operation is in progress.
        /// </summary>
        public Command NavigateToCheckoutCommand =>
            CommandProvider.GetForAsync(NavigateToCheckout, () => !ActivityIndicatorViewModel.IsLoading);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        /// <summary>
        /// The order of steps matters. Children are created first, IsGuest is resolved before the
        /// data load because the favorites fetch depends on it, and the completion source is set
        /// only after the load so OnActivate sees ready children.
        /// </summary>
        public override async Task InitializeAsync(OrderReviewParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // The interactor is initialized with this view model so it can handle
            // InvalidOrderTimeException errors raised by the load operations below.
            _invalidOrderTimeInteractor?.Init(this);

            // Order details are shown read-only here (canBeModified false) with a header.
            OrderDetailsViewModel = new OrderDetailsViewModel(_featureTogglesService, _orderDetailsInteractor, canBeModified: false,
                                                              hasHeader: true);

            OrderProductsViewModel = OrderProductsViewModel.CreateInstance(_editProductInteractor, _toggleFeatureConfig.EnableProductCustomTag);

            // The promo code view model exists only while the basket discount code toggle is on.
            // Otherwise it stays null, and OnActivate and HandleResult guard against that.
            if (_featureTogglesService.IsBasketDiscountCodeEnabled())
            {
                OrderPromoCodeViewModel = new OrderPromoCodeViewModel(_promoCodeButtonInteractor);
            }

            EmptyStateViewModel = new AlternativeScreenStateComponentViewModel
            {
                Title = Strings.OrderReview_EmptyState_Title_Text,
                Description = Strings.OrderReview_EmptyState_Description_Text,
                StateImage = ImageDescriptor.EmptyStateImage,
                ActionTitle = Strings.OrderReview_EmptyState_ActionButton_Text
            };
            // The empty state's button opens the menu.
            EmptyStateViewModel.SetPrimaryAction(EmptyStateExploreMenuAction);

            Title = Strings.OrderReview_Title;

            IsGuest = await _userService.IsGuestAsync();
            // Favoriting is offered only to signed-in users when the toggle is on.
            // FirstInitializeDataAsync uses the same condition to decide whether to fetch
            // favorites.
            OrderProductsViewModel.IsProductFavoritingEnabled = !IsGuest && _toggleFeatureConfig.EnableProductFavoriting;

            // Awaited, so the completion source below is set only after the first load and its
            // success or error handlers have run.
            await FirstInitializeDataAsync();

            _initializationCompletionSource.SetResult(true);
            // Runs after the completion source is set, so the interactor starts on a fully
            // initialized view model.
            _orderReviewInteractor.Initialize(this);
        }

        private void EmptyStateExploreMenuAction()
        {
            _menuNavigationService.NavigateToMenu(this);
        }

        /// <summary>
        /// Performs the first load as one operation with a loading notification. The checkout order
        /// is fetched with validation, and favorites are fetched in parallel when allowed. On
        /// success the upsell picker may be shown, and load errors go to the shared handlers.
        /// </summary>
        private async Task FirstInitializeDataAsync()
        {
            await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(async cancellationToken =>
                  {
                      var taskList = new List<Task>();

                      // The true argument asks for validation, matching the validate parameter of
                      // TryUpdateCheckoutInfoIfNeededAsync.
                      var getCheckoutTask = _getCheckoutOrderCommand.InvokeAsync(true, cancellationToken);
                      taskList.Add(getCheckoutTask);

                      if (!IsGuest && _toggleFeatureConfig.EnableProductFavoriting)
                      {
                          var getFavoriteProductTask = _getFavoriteProductCommand.InvokeAsync(cancellationToken);
                          taskList.Add(getFavoriteProductTask);
                      }

                      // WhenAll waits for both fetches, so a favorites failure also fails the
                      // operation. By the next line getCheckoutTask is already complete, and
                      // awaiting it only unwraps the result.
                      await Task.WhenAll(taskList);
                      return await getCheckoutTask;
                  })
                  .OnSuccessAsync(ShowUpsellPickerIfNeededAsync)
                  .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                  .OnErrorAsync<OrderInvalidException>(OnOrderInvalidErrorAsync)
                  .OnErrorAsync<InvalidOrderTimeException>(_invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync)
                  .ExecuteAsync();
        }

        /// <summary>
        /// Only an expired order produces a notification. Any other not-found case is absorbed with
        /// no message.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(Strings.Order_ExpiredNotification);
            }
        }

        /// <summary>
        /// Asks the user how to recover from an invalid basket. The chosen recovery runs as its own
        /// loading operation, tied to the token of the operation that failed.
        /// </summary>
        private async Task OnOrderInvalidErrorAsync(OperationError<OrderInvalidException> error,
            CancellationToken cancellationToken)
        {
            var optionIndex = await _userInteractionService.ShowTwoOptionsFlyoutAsync(
                Strings.BasketValidationError_Title,
                error.Exception.Message,
                Strings.BasketValidationError_UpdateOrder,
                Strings.BasketValidationError_ResetOrder,
                Strings.BasketValidationError_Warning
            );

            // Example: the user taps the first option, which returns 0 and rebuilds the cart.
            // Tapping the second option returns 1 and starts a new order instead.
            if (optionIndex == RebuildCartOptionIndex)
            {
                await _operationFactory
                      .Create(this)
                      .WithLoadingNotification()
                      .WithExpressionAsync(cancelToken => _rebuildCartCommand.InvokeAsync(cancelToken))
                      .ExecuteAsync(cancellationToken);
            }
            else if (optionIndex == CreateNewCartOptionIndex)
            {
                await _operationFactory
                      .Create(this)
                      .WithLoadingNotification()
                      .WithExpressionAsync(cancelToken => _createNewOrderCommand.InvokeAsync(cancelToken))
                      .ExecuteAsync(cancellationToken);
            }
        }

        /// <summary>
        /// Called after a successful load. It refreshes the validation messages, then fetches
        /// upsells only when the order has at least one product. A null order or null product list
        /// counts as no products.
        /// </summary>
        private async Task ShowUpsellPickerIfNeededAsync(CheckoutOrder checkoutOrder, CancellationToken cancellationToken = default)
        {
            RefreshValidationMessage(checkoutOrder);

            var hasProducts = checkoutOrder?.Order?.Products?.Any() ?? false;
            if (hasProducts)
            {
                // Runs as a separate operation without the incoming token. An empty upsell list
                // navigates nowhere, and any failure is only logged, so the review screen stays
                // usable.
                await _operationFactory
                      .Create(this)
                      .WithLoadingNotification()
                      .WithExpressionAsync(token => _getUpsellsCommand.InvokeAsync(token))
                      .OnSuccess(upsells =>
                      {
                          if (upsells.Any())
                          {
                              var parameters = new UpsellPickerParameters(upsells);
                              _frameworkOrderingNavigationService.NavigateToUpsellPickerForResult(this, parameters);
                          }
                      })
                      .OnError<Exception>(error => _logger.LogError(error.Exception, "Showing upsell picker failed"))
                      .ExecuteAsync();
            }
        }

        /// <summary>
        /// Refetches the checkout order and refreshes the validation messages. validate and
        /// preferFromCache go straight to the command. onSuccess runs only after a successful
        /// fetch, which lets the caller tell success from a handled error, because the shared error
        /// handlers return normally.
        /// </summary>
        private async Task TryUpdateCheckoutInfoIfNeededAsync(bool validate, CancellationToken lifecycleCancellationToken, bool preferFromCache = true,
            Action onSuccess = null)
        {
            await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(cancellationToken => _getCheckoutOrderCommand.InvokeAsync(validate, cancellationToken, preferFromCache))
                  .OnSuccess(checkoutOrder =>
                  {
                      OnTryUpdateCheckoutInfoIfNeededSuccess(checkoutOrder);
                      onSuccess?.Invoke();
                  })
                  .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                  .OnErrorAsync<OrderInvalidException>(OnOrderInvalidErrorAsync)
                  .OnErrorAsync<InvalidOrderTimeException>(_invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync)
                  .ExecuteAsync(lifecycleCancellationToken);
        }

        /// <summary>
        /// A successful refresh only updates the validation messages. The _checkoutOrder field
        /// itself is set by the CheckoutOrderChanged subscription.
        /// </summary>
        private void OnTryUpdateCheckoutInfoIfNeededSuccess(CheckoutOrder checkoutOrder)
        {
           RefreshValidationMessage(checkoutOrder);
        }

        /// <summary>
        /// Declared async void because it overrides a lifecycle hook. Subscriptions are made on the
        /// task pool and delivered on the dispatcher, so handlers touch bindable properties on the
        /// UI thread. Each subscription is tracked by LifecycleDisposable and ends with the
        /// lifecycle.
        /// </summary>
        protected override async void OnActivate()
        {
            base.OnActivate();

            await _initializationCompletionSource.Task;

            _orderRepository.OrderChanged
                            .SubscribeOn(_schedulerProvider.TaskPool)
                            .ObserveOn(_schedulerProvider.Dispatcher)
                            .Subscribe(HandleOrderChanged)
                            .TrackBy(LifecycleDisposable);

            _checkoutOrderContainer.CheckoutOrderChanged
                                   .SubscribeOn(_schedulerProvider.TaskPool)
                                   .ObserveOn(_schedulerProvider.Dispatcher)
                                   .Subscribe(HandleCheckoutOrderChanged)
                                   .TrackBy(LifecycleDisposable);

            // One configured OrderChanged observable is shared by the children. Each child's Init
            // subscribes on its own, next to this view model's own HandleOrderChanged
            // subscription.
            var orderObservable = _orderRepository.OrderChanged
                                                  .SubscribeOn(_schedulerProvider.TaskPool)
                                                  .ObserveOn(_schedulerProvider.Dispatcher);

            var favoriteProductObservable = _getFavoriteProductObservableCommand.Invoke()
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher);

            OrderDetailsViewModel.Init(this, orderObservable, LifecycleDisposable);
            OrderTotalViewModel.Init(this, orderObservable, LifecycleDisposable, LifecycleCancellationToken);
            OrderProductsViewModel.Init(this, orderObservable, favoriteProductObservable, LifecycleDisposable, LifecycleCancellationToken);
            // Null-conditional because the promo code view model exists only when its toggle is
            // on.
            OrderPromoCodeViewModel?.Init(this, orderObservable, LifecycleDisposable, LifecycleCancellationToken);
        }

        /// <summary>
        /// A null order or one with zero products shows the empty state. Example: an order with 2
        /// products clears IsEmptyOrder and starts a background refresh without validation that
        /// prefers cached data. Removing the last product sets IsEmptyOrder to true and skips the
        /// refresh.
        /// </summary>
        private void HandleOrderChanged(Order order)
        {
            if (order == null)
            {
                IsEmptyOrder = true;
                return;
            }

            if (order.Products.Count > 0)
            {
                IsEmptyOrder = false;

                // Fire-and-forget keeps the stream handler synchronous. The refresh is tied to the
                // lifecycle token, so it stops when the lifecycle ends.
                TaskExtensions.FireAndForget(TryUpdateCheckoutInfoIfNeededAsync(false, LifecycleCancellationToken));
            }
            else
            {
                IsEmptyOrder = true;
            }
        }

        private void HandleCheckoutOrderChanged(CheckoutOrder checkoutOrder)
        {
            // Later reads of SpecialInstructions and the checkout and validation steps use this
            // stored value.
            _checkoutOrder = checkoutOrder;

            // The special instructions button comes with the first loaded order and shows its text.
            SpecialInstructionInfoViewModel ??= new SpecialInstructionInfoViewModel(
                Strings.OrderReview_SpecialInstructionsButton,
                NavigateToSpecialInstructionsAsync);
            // Passes null text when the pushed checkout order or its order is null.
            SpecialInstructionInfoViewModel.SetSpecialInstructionText(checkoutOrder?.Order?.SpecialInstructions);
        }

        /// <summary>
        /// Navigation here is synchronous. The method returns a completed Task only to fit the
        /// button's asynchronous callback.
        /// </summary>
        private Task NavigateToSpecialInstructionsAsync()
        {
            _navigationService.NavigateToSpecialInstructions(this, new SpecialInstructionsParameters(SpecialInstructions));
            return Task.CompletedTask;
        }

        private void AddItems()
        {
            _menuNavigationService.NavigateToMenu(this);
        }

        /// <summary>
        /// First forces a fresh, validated fetch that ignores the cache and is not tied to the
        /// lifecycle token. It continues only if that fetch succeeded, as reported by the flag set
        /// in the onSuccess callback. Analytics are sent after navigation starts.
        /// </summary>
        private async Task NavigateToCheckout()
        {
            var isCheckoutInfoUpdated = false;
            await TryUpdateCheckoutInfoIfNeededAsync(true, CancellationToken.None, preferFromCache: false, () => isCheckoutInfoUpdated = true);
            if (isCheckoutInfoUpdated)
            {
                // The conditions short-circuit left to right. Validate runs first, the pickup-time
                // check runs only for non-TableSide orders, and a missing server ValidationState
                // counts as valid. Example: a Dispatch order with a valid total, an accepted
                // pickup time and a null ValidationState navigates to checkout.
                if (Validate() && (_checkoutOrder.Order.DeliveryMode == DeliveryMode.TableSide || await IsPickupTimeValidAsync()) && (_checkoutOrder.Order.ValidationState?.IsValid ?? true))
                {
                    _orderingNavigationService.NavigateToCheckout(this);
                    
                    WelneRo.Framework.Application.Analytics.Analytics.Current.TrackBasketSpecialInstruction(SpecialInstructions);

                    // The toggle picks which analytics path records the start of checkout. The
                    // older path is called with null arguments.
                    if (_featureTogglesService.IsAnalyticsNapkynChangesEnabled())
                    {
                        AppAnalytics.Instance.TrackBeginCheckout(_checkoutOrder);
                    }
                    else
                    {
                        WelneRo.Framework.Application.Analytics.Analytics.Current.TrackBeginCheckout(null, null);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Checks only the first rule that applies. A missing order fails with no field to
        /// highlight. A TableSide order with an invalid table number highlights that field, and a
        /// Dispatch order with an invalid total highlights the total.
        /// </summary>
        private bool Validate()
        {
            var isValid = true;
            var fieldKeyToScrollTo = string.Empty;

            if (_checkoutOrder?.Order == null)
            {
                isValid = false;
            }
            else if (_checkoutOrder.Order.DeliveryMode == DeliveryMode.TableSide &&
                     !OrderDetailsViewModel.OrderTableNumberViewModel.IsValid)
            {
                fieldKeyToScrollTo = OrderDetailsViewModel.OrderTableNumberViewModel.Key;
                isValid = false;
            }
            else if (_checkoutOrder.Order.DeliveryMode == DeliveryMode.Dispatch &&
                     !OrderTotalViewModel.IsValid)
            {
                fieldKeyToScrollTo = OrderTotalViewModel.Key;
                isValid = false;
            }

            // A field is highlighted only when one was found, so a missing order fails without
            // highlighting anything.
            if (!isValid && !string.IsNullOrEmpty(fieldKeyToScrollTo))
            {
                HighlightInvalidFieldInteraction.RaiseRequested(fieldKeyToScrollTo);
            }

            return isValid;
        }

        /// <summary>
        /// Compares the user's preferred pickup time with the order's time. With no stored
        /// preference the time is valid. It can show a flyout or alert, and may open pickup-time
        /// selection, in which case it returns false.
        /// </summary>
        private async Task<bool> IsPickupTimeValidAsync()
        {
            var isValid = true;

            var userTimeWanted = await _orderRepository.GetUserPickupTimeWantedAsync();

            if (userTimeWanted != null)
            {
                var order = _checkoutOrder.Order;

                // && binds tighter than ||, so there are two cases. Either the user chose ASAP but
                // the order has an advance time, or both are in advance mode and the dates differ.
                // Example: the user wants the 10th and the order is for the 11th, so the flyout
                // appears. A null user date also counts as different.
                if (userTimeWanted.TimeMode == TimeMode.Asap && order.TimeMode == TimeMode.Advance && order.TimeWanted != null ||
                    userTimeWanted.TimeMode == TimeMode.Advance && order.TimeMode == TimeMode.Advance &&
                    order.TimeWanted != null && (userTimeWanted.TimeWanted?.Date != order.TimeWanted.Value.Date))
                {
                    var optionSelected = await _userInteractionService.ShowTwoOptionsFlyoutAsync(Strings.OrderReview_PickupTimeNotToday_Title, 
                        string.Format(Strings.OrderReview_PickupTimeNotToday_DescriptionFormat, DateFormatter.Format(order.TimeWanted.Value, DateFormat.FullDateShortTime)),
                        Strings.OrderReview_PickupTimeNotToday_Continue, Strings.OrderReview_PickupTimeNotToday_ChangeTime);

                    // With isValid starting true, any index other than the three constants leaves
                    // checkout allowed.
                    if (optionSelected == CancelOrderingOptionIndex)
                    {
                        isValid = false;
                    }
                    else if (optionSelected == ContinueOrderingOptionIndex)
                    {
                        isValid = true;
                    }
                    else if (optionSelected == ChangeTimeOrderingOptionIndex)
                    {
                        isValid = false;
                        _orderingNavigationService.NavigateToPickupTime(this, new PickupTimeParameters(true));
                    }
                }

                // Both branches require a different order TimeMode (Advance above, Asap here), so
                // at most one of the two prompts is shown. An ASAP order against an advance
                // preference always blocks checkout and reopens time selection.
                if (userTimeWanted.TimeMode == TimeMode.Advance && order.TimeMode == TimeMode.Asap)
                {
                    await _userInteractionService.ShowAlertFlyoutAsync(Strings.OrderReview_PickupTimeOutOfTime_Title, Strings.OrderReview_PickupTimeOutOfTime_Description, Strings.OrderReview_PickupTimeOutOfTime_Accept);
                    _orderingNavigationService.NavigateToPickupTime(this, new PickupTimeParameters(true));
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Updates two independent messages. The minimum-subtotal-for-delivery error is shown
        /// inline and on the total. The empty-table-number error is set on the table field whenever
        /// no table number is present, whatever the delivery mode.
        /// </summary>
        private void RefreshValidationMessage(CheckoutOrder checkoutOrder)
        {
            var validationMessage = string.Empty;

            // A null ValidationState makes the condition false, so both error messages are
            // cleared.
            if (checkoutOrder.Order.ValidationState?.TryGetMinSubtotalForDeliveryValidationMessage(out validationMessage) ?? false)
            {
                ValidationInlineMessageViewModel = new InlineMessageViewModel(validationMessage, InlineMessageType.Error);
                OrderTotalViewModel.ErrorMessage = validationMessage;
            }
            else
            {
                ValidationInlineMessageViewModel = null;
                OrderTotalViewModel.ErrorMessage = null;
            }

            // The table-number message is left unchanged when the order is null.
            if(checkoutOrder?.Order != null)
            {
                var tableInfo = checkoutOrder.Order.DeliveryInfo?.TableSideInfo;

                if(tableInfo == null || string.IsNullOrEmpty(tableInfo.TableNumber))
                {
                    OrderDetailsViewModel.OrderTableNumberViewModel.ErrorMessage = Strings.OrderReview_Validation_EmptyTableNumber;
                }
                else
                {
                    OrderDetailsViewModel.OrderTableNumberViewModel.ErrorMessage = null;
                }
            }
        }

        /// <summary>
        /// Goes back through the ordering navigation service rather than the general one.
        /// </summary>
        private void NavigateBack()
        {
            _orderingNavigationService.NavigateBack(this);
        }

        /// <summary>
        /// Declared async void because it handles results from screens this view model opened. The
        /// special instructions view model always sees the result first. If the promo code view
        /// model consumes it, the method returns early. Otherwise the result is handled by its
        /// type, and the order details view model gets it last.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            // Re-enables the special instructions button after the dialog it opened returns.
            SpecialInstructionInfoViewModel?.HandleResult(resultCode, result);

            if (OrderPromoCodeViewModel != null && await OrderPromoCodeViewModel.HandleAsync(resultCode, result))
            {
                return;
            }

            // After a product flow that ended Ok, its notification message is shown. Other result
            // codes are ignored.
            if (result is SelectProductFlowResult selectProductFlowResult)
            {
                if (resultCode == ResultCode.Ok)
                {
                    _userInteractionService.ShowInAppMessageNotification(selectProductFlowResult?.UserNotificationMessage);
                }
            }
            else
            {
                if (result is SpecialInstructionsResult specialInstructionsResult)
                {
                    if (resultCode == ResultCode.Ok)
                    {
                        // Saves the text only when the special instructions screen returned Ok.
                        await SetSpecialInstructionAsync(specialInstructionsResult.SpecialInstructions);
                    }
                }
                else
                {
                    if (result is OrderCheckoutResult checkoutResult)
                    {
                        // The checkout screen's error is shown only when it returned a non-empty
                        // message.
                        if (!string.IsNullOrEmpty(checkoutResult.ErrorMessage))
                        {
                            _userInteractionService.ShowInAppErrorNotification(checkoutResult.ErrorMessage);
                        }
                    }
                    else
                    {
                        // An upsell chosen with Ok is passed, together with the current checkout
                        // order, to the interactor in the background, so this handler does not
                        // wait for it.
                        if (result is UpsellPickerResult upsellPickerResult && resultCode == ResultCode.Ok)
                        {
                            TaskExtensions.FireAndForget(_orderReviewInteractor.NavigateSuggestedSellAsync(upsellPickerResult, _checkoutOrder));
                        }
                    }
                }
            }

            // Null-conditional, although InitializeAsync always creates this view model.
            OrderDetailsViewModel?.HandleResult(resultCode, result);
        }
        
        /// <summary>
        /// Skips the request when the text equals the current instructions, compared ordinally with
        /// ==. On success the button shows the requested text. A not-found order is handled, and
        /// the operation is tied to the lifecycle token rather than the discarded inner token.
        /// </summary>
        private async Task SetSpecialInstructionAsync(string specialInstructionText)
        {
            if (specialInstructionText == SpecialInstructions)
            {
                return;
            }

            await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(_ => _setOrderSpecialInstructionsCommand
                      .InvokeAsync(new SetSpecialInstructionsRequest(_checkoutOrder.Order.Id,
                          specialInstructionText)))
                  .OnSuccess(order => this.SpecialInstructionInfoViewModel?.SetSpecialInstructionText(specialInstructionText))
                  .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                  .ExecuteAsync(LifecycleCancellationToken);
        }
    }
}
