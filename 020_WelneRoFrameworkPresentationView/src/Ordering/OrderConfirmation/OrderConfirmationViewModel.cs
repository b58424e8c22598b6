/*
 * Drives the order confirmation screen. InitializeAsync copies the navigation parameters into one
 * OrderConfirmationInfo, builds the summary, order-info and rewards child view models, and hands
 * each of them that same info object. It then asks the user service whether the current user is a
 * guest. DisplayMode and IsGuest together decide whether the rewards section is available and
 * whether navigation to recent orders is offered, and each setter re-raises the derived flags.
 * Full, non-short screens also request a scroll to top and open the customer satisfaction survey,
 * but only on first creation. The close and recent-orders commands forward to the confirmation
 * interactor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Application.Analytics;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    public class OrderConfirmationViewModel : LifecycleViewModelBase<OrderConfirmationParameters>, IViewModelWithLoadingStatus
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderConfirmationInteractor _orderConfirmationInteractor;
        private readonly IOrderInfoInteractor _orderInfoInteractor;
        private readonly IUserService _userService;
        private readonly IUserArrivalNotificationInteractor _userArrivalNotificationInteractor;
        private readonly IFeatureTogglesService _featureTogglesService;
        private readonly ILogger _logger;
        private readonly WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService _orderingNavigationService;

        private OrderConfirmationDisplayMode _displayMode;
        private bool _isGuest;
        private OrderConfirmationInfo _orderConfirmationInfo;
        private OrderInfoViewModel _orderInfoViewModel;
        private OrderConfirmationSummaryViewModel _orderSummaryViewModel;
        private OrderConfirmationRewardsViewModel _orderRewardsViewModel;

        /// <summary>
        /// Created once with the view model and never reassigned, so bindings to it stay valid for
        /// the screen's lifetime.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Raised from InitializeAsync only when the display mode is not Short.
        /// </summary>
        public Interaction ScrollToTopInteraction { get; } = new Interaction();

        public OrderConfirmationViewModel(IOperationFactory operationFactory,
                                          IOrderConfirmationInteractor orderConfirmationInteractor,
                                          IOrderInfoInteractor orderInfoInteractor,
                                          IUserService userService,
                                          IUserArrivalNotificationInteractor userArrivalNotificationInteractor,
                                          IFeatureTogglesService featureTogglesService,
                                          ILoggerFactory loggerFactory,
                                          WelneRo.Framework.Ordering.Navigation.IOrderingNavigationService orderingNavigationService)
        {
            _operationFactory = operationFactory;
            _orderConfirmationInteractor = orderConfirmationInteractor;
            _orderInfoInteractor = orderInfoInteractor;
            _userService = userService;
            _userArrivalNotificationInteractor = userArrivalNotificationInteractor;
            _featureTogglesService = featureTogglesService;
            _logger = loggerFactory.CreateLogger<OrderConfirmationViewModel>();
            _orderingNavigationService = orderingNavigationService;

            // Both interactors are wired to this view model here, before InitializeAsync or any
            // command can call into them. The arrival-notification interactor also receives the
            // same operation factory this view model holds.
            _orderConfirmationInteractor.Initialize(this);
            _userArrivalNotificationInteractor.Init(this);
            _userArrivalNotificationInteractor.SetOperationFactory(_operationFactory);
        }

        public OrderConfirmationDisplayMode DisplayMode
        {
            get => _displayMode;
            private set
            {
                // The equality guard suppresses redundant notifications. IsShort and
                // IsNavigationToRecentOrdersAvailable are computed from this value, so they are
                // raised here as well, otherwise bound views would keep stale values.
                if (_displayMode == value) return;
                _displayMode = value;
                RaisePropertyChanged(nameof(IsShort));
                RaisePropertyChanged(nameof(IsNavigationToRecentOrdersAvailable));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Derived only from DisplayMode and has no backing field; its change notification comes
        /// from the DisplayMode setter.
        /// </summary>
        public bool IsShort => DisplayMode == OrderConfirmationDisplayMode.Short;

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value) return;
                _isGuest = value;
		// IsNavigationToRecentOrdersAvailable depends on IsGuest, so it must be re-raised whenever
		// the guest state flips.
		RaisePropertyChanged(nameof(IsNavigationToRecentOrdersAvailable));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Worked cases: Short mode gives false for anyone; full mode with a guest gives false;
        /// full mode with a signed-in user gives true.
        /// </summary>
        public bool IsNavigationToRecentOrdersAvailable => !IsShort && !IsGuest;

        /// <summary>
        /// Represents text on the view recent orders button.
        /// </summary>
        public string ViewRecentOrdersButton => Strings.OrderConfirmation_ViewRecentOrders_Button;

        /// <summary>
        /// Represents text on the done button.
        /// </summary>
        public string DoneButton => Strings.OrderConfirmation_Done_Button;

        public OrderConfirmationInfo OrderConfirmationInfo
        {
            get => _orderConfirmationInfo;
            private set
            {
                // Object.Equals tolerates null on either side, so the first assignment from null
                // still raises the notification.
                if (Equals(_orderConfirmationInfo, value)) return;
                _orderConfirmationInfo = value;
                RaisePropertyChanged();
            }
        }

        public OrderInfoViewModel OrderInfoViewModel
        {
            get => _orderInfoViewModel;
            private set
            {
                if (Equals(_orderInfoViewModel, value)) return;
                _orderInfoViewModel = value;
                RaisePropertyChanged();
            }
        }

        public OrderConfirmationSummaryViewModel OrderSummaryViewModel
        {
            get => _orderSummaryViewModel;
            private set
            {
                if (Equals(_orderSummaryViewModel, value)) return;
                _orderSummaryViewModel = value;
                RaisePropertyChanged();
            }
        }

        public OrderConfirmationRewardsViewModel OrderRewardsViewModel
        {
            get => _orderRewardsViewModel;
            private set
            {
                if (Equals(_orderRewardsViewModel, value)) return;
                _orderRewardsViewModel = value;
                RaisePropertyChanged();
            }
        }

        public Command CloseCommand => CommandProvider.Get(Close);

        public Command NavigateToRecentOrdersCommand => CommandProvider.Get(NavigateToRecentOrders);

        /// <summary>
        /// Order matters: DisplayMode is set first because SetupOrderConfirmationInfo copies
        /// IsShort into the info, and the rewards and scroll decisions below read IsShort too.
        /// </summary>
        public override async Task InitializeAsync(OrderConfirmationParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            DisplayMode = parameters.DisplayMode;

            SetupOrderConfirmationInfo(parameters);

            OrderSummaryViewModel = CreateOrderConfirmationSummaryViewModel();
            // Each child receives the single OrderConfirmationInfo instance built above, and only
            // after it has been created and assigned.
            OrderSummaryViewModel.SetOrderConfirmationInfo(OrderConfirmationInfo);

            OrderInfoViewModel = CreateOrderInfoViewModel();
            OrderInfoViewModel.SetOrderConfirmationInfo(OrderConfirmationInfo);

            OrderRewardsViewModel = CreateOrderRewardsViewModel();
            OrderRewardsViewModel.SetOrderConfirmationInfo(OrderConfirmationInfo);

            // The guest check is awaited after the children exist. Rewards are available only for
            // a signed-in user in full mode; a guest, or any Short screen, gets false.
            IsGuest = await _userService.IsGuestAsync();
            OrderRewardsViewModel.SetAvailableState(!IsGuest && !IsShort);

            if (!IsShort)
            {
                ScrollToTopInteraction.RaiseRequested();
            }

            // The recreated flag keeps the survey from opening again when the view model is
            // recreated rather than created fresh; Short screens never open it.
            if (!IsShort && !recreated)
            {
                _orderingNavigationService.NavigateToCustomerSatisfactionSurvey(this);
            }
        }

        /// <summary>
        /// The three factory methods are virtual so a subclass can supply different child view
        /// models. The base versions inject the interactors and the feature toggle service these
        /// children need.
        /// </summary>
        protected virtual OrderInfoViewModel CreateOrderInfoViewModel()
        {
            return new OrderInfoViewModel(_orderInfoInteractor, _userArrivalNotificationInteractor, _featureTogglesService);
        }

        protected virtual OrderConfirmationSummaryViewModel CreateOrderConfirmationSummaryViewModel()
        {
            return new OrderConfirmationSummaryViewModel();
        }

        protected virtual OrderConfirmationRewardsViewModel CreateOrderRewardsViewModel()
        {
            return new OrderConfirmationRewardsViewModel(_orderConfirmationInteractor);
        }

        /// <summary>
        /// Optional amounts become null when their Has flag is false: with HasTip false, Tip is
        /// null even if parameters.Tip holds a number. Discount, delivery fee and gift card balance
        /// follow the same rule. Products is materialized with ToList so the info holds a fixed
        /// list rather than a lazy sequence.
        /// </summary>
        protected virtual void SetupOrderConfirmationInfo(OrderConfirmationParameters parameters)
        {
            OrderConfirmationInfo = new OrderConfirmationInfo
            {
                OrderId = parameters.OrderId,
                OrderNumber = parameters.OrderNumber,
                Title = parameters.Title,
                Subtotal = parameters.Subtotal,
                TotalTaxesAndFees = parameters.TotalTaxesAndFees,
                Discount = parameters.HasDiscount ? parameters.Discount : (double?)null,
                Tip = parameters.HasTip ? parameters.Tip : (double?)null,
                DeliveryFee = parameters.HasDeliveryFee ? parameters.DeliveryFee : (double?)null,
                Total = parameters.Total,
                PickupTime = parameters.PickupTime,
                DeliveryMode = parameters.DeliveryMode,
                LocationAddress = parameters.LocationAddress,
                LocationLatitude = parameters.LocationLatitude,
                LocationLongitude = parameters.LocationLongitude,
                LocationName = parameters.LocationName,
                LocationPhoneNumber = parameters.LocationPhoneNumber,
                DeliveryAdditionalInfo = parameters.DeliveryAdditionalInfo,
                TableNumber = parameters.TableNumber,
                ArrivalStatus = parameters.ArrivalStatus,
                IsShort = IsShort,
                UsedGiftCardBalance = parameters.HasGiftCard ? parameters.UsedGiftCardBalance : (double?)null,
                Products = parameters.GetProductsInfo().ToList()
            };
        }

        /// <summary>
        /// All closing work is delegated to the confirmation interactor.
        /// </summary>
        private void Close()
        {
            _orderConfirmationInteractor.Close();
        }

        /// <summary>
        /// The interactor navigates first. The analytics event is then tracked using the button's
        /// displayed text as its label.
        /// </summary>
        private void NavigateToRecentOrders()
        {
            _orderConfirmationInteractor.ViewRecentOrders();
            Application.Analytics.Analytics.Current.TrackConfirmation(Strings.OrderConfirmation_ViewRecentOrders_Button);
        }
    }
}
