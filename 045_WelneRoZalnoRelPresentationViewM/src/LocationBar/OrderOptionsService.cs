/*
 * Keeps the app's current order options and announces each newly loaded or set value through
 * OrderTypeChanged. InitializeAsync restores the options from the favorite-location store.
 * SetOrderOptionsAsync derives the mode from whether an address is given, transfers the cart to
 * the new store, saves the choice and then publishes it. The StartFlow methods first ask the user
 * to confirm when the cart holds products, then open the dispatch-flow screen matching the current
 * mode. IsInitialized and OrderOptions change only through the service's own methods.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar
{
    [PublicAPI]
    public interface IOrderOptionsService
    {
        /// <summary>
        /// Raised after options are loaded or set. Clearing the options does not raise it.
        /// </summary>
        event EventHandler<OrderOptions> OrderTypeChanged;
        bool IsInitialized { get; }
        OrderOptions OrderOptions { get; }
        Task StartFlowChangeOrderTypeAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false);
        Task InitializeAsync();
        Task SetOrderOptionsAsync(long restaurantId, Application.Services.Location.AddressInfo userAddress = null);
        Task StartFlowChangeDeliveryAddressAsync(ILifecycleViewModelWithResultHandler viewModel);
        Task ClearCurrentOrderOptionsAsync();
        Task StartFlowChangeStoreAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false);
    }

    public class OrderOptionsService : ObservableObject, IOrderOptionsService
    {
        #region Private fields

        private readonly IOrderService _orderService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IDispatchFlowNavigationService _dispatchFlowNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILocationService _locationService;

        private bool _isInitialized;
        private readonly ILogger<OrderOptionsService> _logger;
        private OrderOptions _orderOptions;

        #endregion

        #region Public properties

        public event EventHandler<OrderOptions> OrderTypeChanged;

        /// <summary>
        /// False until options are loaded or set. It becomes false again after a failed restore, a
        /// null result from setting, or a clear.
        /// </summary>
        public bool IsInitialized
        {
            get => _isInitialized;
            private set
            {
                if (_isInitialized == value)
                    return;
                
                SetValue(ref _isInitialized, value);
                RaisePropertyChanged(nameof(IsInitialized));
            }
        }
        
        public OrderOptions OrderOptions
        {
            get => _orderOptions;
            private set
            {
                // OrderOptions does not override Equals, so this is a reference check and every
                // newly built instance raises a notification.
                if (Equals(_orderOptions, value))
                    return;

                _orderOptions = value;
                RaisePropertyChanged(nameof(OrderOptions));
            }
        }
        
        #endregion

        #region Constructors

        public OrderOptionsService([NotNull] IOrderService orderService,
            [NotNull] IInAppNotificationService inAppNotificationService,
            [NotNull] IDispatchFlowNavigationService dispatchFlowNavigationService,
            [NotNull] IUserInteractionService userInteractionService,
            [NotNull] IFavoriteLocationService favoriteLocationService,
            [NotNull] IOperationFactory operationFactory,
            [NotNull] ILocationService locationService,
            [NotNull] ILoggerFactory loggerFactory)
        {
            _orderService = orderService;
            _inAppNotificationService = inAppNotificationService;
            _dispatchFlowNavigationService = dispatchFlowNavigationService;
            _userInteractionService = userInteractionService;
            _favoriteLocationService = favoriteLocationService;
            _operationFactory = operationFactory;
            _locationService = locationService;
            _logger = loggerFactory.CreateLogger<OrderOptionsService>();
        }
        #endregion

        #region public Methods
        public async Task StartFlowChangeOrderTypeAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false)
        {
            // With skipCartTransferAcceptance true, the prompt is skipped. Otherwise a declined
            // prompt ends the flow before any navigation.
            if (!skipCartTransferAcceptance && !await IsUserAcceptBasketTransferAsync())
                return;
        
            _dispatchFlowNavigationService.StartFlowFromOrderSelection(viewModel);
        }
        
        public async Task InitializeAsync()
        {
            // A null saved model leaves OrderOptions untouched and only marks the service
            // uninitialized.
            var favoriteLocationSavedModel = await _favoriteLocationService.GetOrderOptionsAsync();
            if (favoriteLocationSavedModel == null)
            {
                IsInitialized = false;
                return;
            }
            
            OrderOptions = new OrderOptions(
                favoriteLocationSavedModel.HandoffMode, 
                favoriteLocationSavedModel.StoreInfo,
                favoriteLocationSavedModel.UserAddress);
            IsInitialized = true;

            // Raised after both properties are updated, so handlers that read the service see the
            // new state.
            OrderTypeChanged?.Invoke(this, OrderOptions);
        }

        public async Task SetOrderOptionsAsync(long restaurantId, AddressInfo userAddress = null)
        {
            // No address means pick-up and any address means dispatch.
            var handoffMode = userAddress == null ? HandoffMode.PickUpWindow : HandoffMode.Dispatch;
            // Exceptions from creating the options reach the caller after analytics records them,
            // and IsInitialized is then left unchanged.
            var orderOptions = await CreateOrderOptionsAsync(restaurantId, handoffMode, userAddress);
            if (orderOptions != null)
            {
                IsInitialized = true;
                OrderOptions = orderOptions;
                OrderTypeChanged?.Invoke(this, OrderOptions);
            }
            else
            {
                IsInitialized = false;
            }
        }

        public async Task StartFlowChangeDeliveryAddressAsync(ILifecycleViewModelWithResultHandler viewModel)
        {
            if (!await IsUserAcceptBasketTransferAsync())
                return;
        
            // The prompt runs before the mode check, and only dispatch mode goes on to the flow.
            // OrderOptions has to be set before this is called, since its mode is read here.
            if (OrderOptions.HandoffMode == HandoffMode.Dispatch)
            {
                _dispatchFlowNavigationService.StartFlow(viewModel);
            }
            else
            {
                throw new InvalidOperationException(
                    "Changing user address is available only for dispatch option.");
            }
        }
        
        /// <summary>
        /// Clears in memory only and raises no OrderTypeChanged, so subscribers keep showing the
        /// last options. Nothing saved is removed here.
        /// </summary>
        public Task ClearCurrentOrderOptionsAsync()
        {
            IsInitialized = false;
            OrderOptions = null;
            return Task.CompletedTask;
        }

        public async Task StartFlowChangeStoreAsync(ILifecycleViewModelWithResultHandler viewModel, bool skipCartTransferAcceptance = false)
        {
            if (!skipCartTransferAcceptance && !await IsUserAcceptBasketTransferAsync())
                return;

            // Dispatch opens the stores list, pick-up opens the map, and any other mode throws.
            if (OrderOptions.HandoffMode == HandoffMode.Dispatch)
            {
                _dispatchFlowNavigationService.StartFlowFromStoresList(viewModel);
            }
            else if (OrderOptions.HandoffMode == HandoffMode.PickUpWindow)
            {
                _dispatchFlowNavigationService.StartFlowFromMap(viewModel);
            }
            else
            {
                throw new InvalidOperationException("Currently supported only PickUp and Dispatch mode");
            }
        }
        #endregion

        #region private methods
        private async Task<bool> IsUserAcceptBasketTransferAsync()
        {
            int productsCountInBasket;
            try
            {
                var cart = await _orderService.GetCurrentOrderAsync();
                productsCountInBasket = cart.Products.Count;
            }
            catch (Exception)
            {
                productsCountInBasket = 0;
            }
            
            if (productsCountInBasket == 0)
                return true;
            
            // The dialog's boolean result is returned as is, and true lets the caller go on.
            var userResult = await _userInteractionService.ShowConfirmBottomOverlayAsync(
                Strings.Change_OrderType_Dialog_Title,
                Strings.Change_OrderType_Dialog_SubTitle,
                Strings.Change_OrderType_Dialog_Proceed_Button,
                Strings.Change_OrderType_Dialog_Cancel_Button,
                Strings.Change_OrderType_Dialog_DescriptionTitle,
                Strings.Change_OrderType_Dialog_Description
                );
                
            return userResult;
        }
        
        private async Task<OrderOptions> CreateOrderOptionsAsync(long restaurantId, HandoffMode handoffMode, AddressInfo userAddress = null)
        {
            // The notification is pushed before the transfer starts.
            await ShowTransferCartNotificationIfNeededAsync();
            try
            {
                return await ChangeLocationsAsync(restaurantId, handoffMode, userAddress);
            }
            catch
            {
                Analytics.Current.TrackCartTransfer(false);      
                throw;
            }
        }
        
        private async Task<StoreShortInfo> GetLocationByLocationIdAsync(long? locationId, System.Threading.CancellationToken cancellationToken = default)
        {
            StoreShortInfo storeInfo = null;
            // Returns null when no id is given.
            if (locationId.HasValue)
            {
                storeInfo = StoreShortInfo.CreateFromLocation(
                    await _locationService.GetLocationByIdAsync(locationId.Value, false, cancellationToken));
            }

            return storeInfo;
        }
        
        private async Task ShowTransferCartNotificationIfNeededAsync()
        {
            var currentOrder = await _orderService.GetCurrentOrderAsync();
            // Null-conditional access makes a missing order or product list compare as false, so
            // no notification is pushed.
            if (currentOrder?.Products?.Count > 0)
                await _inAppNotificationService.PushNotificationAsync(Strings.Transfer_Cart_To_Location_Title);
        }
        

        private async Task<OrderOptions> ChangeLocationsAsync(long restaurantId, HandoffMode orderMode, AddressInfo userAddress = null)
        {
            // The store is loaded before the transfer, so a failure here aborts the change before
            // the cart or the saved options are touched.
            var storeInfo = await GetLocationByLocationIdAsync(restaurantId);
            TransferCartResult transferCartResult;
            // Any transfer exception is mapped to Failed, so the new options are still saved and
            // returned.
            try
            {
               transferCartResult = await _orderService.TransferToAnotherLocationAsync(restaurantId, orderMode, userAddress);
            }
            catch
            {
                transferCartResult = TransferCartResult.Failed;
            }

            var orderOptionsModel = new Application.Domain.OrderOptions.OrderOptionsModel()
            {
                HandoffMode = orderMode,
                UserAddress = userAddress,
                StoreInfo = storeInfo
            };
            
            // Saved whatever the transfer outcome, so the next InitializeAsync restores this
            // choice.
            await _favoriteLocationService.SetOrderOptionsAsync(orderOptionsModel);

            // Failed records a failed transfer and tells the user the cart was emptied. Succeeded
            // clears the wanted pickup time. Any other result records a successful transfer.
            if (transferCartResult == TransferCartResult.Failed)
            {
                Analytics.Current.TrackCartTransfer(false);
                await _inAppNotificationService.PushNotificationAsync(Strings.Transfer_Cart_To_Location_Cart_Is_Emptied);
            }
            else if (transferCartResult == TransferCartResult.Succeeded)
            {
                await _orderService.SetUserPickupTimeWantedAsync(null);
            }
            else
            {
                Analytics.Current.TrackCartTransfer(true);
            }

            // Each call builds a fresh instance, so the reference check in the OrderOptions setter
            // sees a change every time.
            return new OrderOptions(orderMode, storeInfo, userAddress);
        }
        #endregion
    }
}
