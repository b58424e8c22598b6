/*
 * Drives the checkout screen: it loads the current order, the user's profile and loyalty data,
 * billing accounts and tip options, and then submits the order with one payment account or a gift
 * card plus credit card split. Most server calls run as operations built by the operation factory.
 * Their success handlers pass the returned CheckoutOrderModel to UpdateData, so OrderInfo is the
 * shared state that prices, products, promo code, time and tips are all read from. InitializeAsync
 * runs first and RefreshOrderCommand then loads the checkout order; only its first run goes on to
 * load billing accounts and the favorite flag, because both need the loaded order. Submitting
 * checks payment, personal info, custom tip and time locally, refreshes the order with server
 * validation, builds a guest or user payment, and on success opens the confirmation screen and
 * tracks the purchase. Promo codes and loyalty rewards or offers replace each other, and each swap
 * goes through a two-option dialog.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Analytics.Events;
using WelneRo.Framework.Configuration;
using WelneRo.Framework.CallToActions;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.AppConstants;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Order;
using WelneRo.ZalnoRel.Application.Domain.Exceptions.Payment;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.Loyalty;
using WelneRo.ZalnoRel.Application.Services.Loyalty.Models;
using WelneRo.ZalnoRel.Application.Services.Menu;
using WelneRo.ZalnoRel.Application.Services.Models;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.ZalnoRel.Application.Services.Order.Models;
using WelneRo.ZalnoRel.Application.Services.Payment;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.Session;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Platform.Client.Services.ProfilesService.Models;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.Shared;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.CreditCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.GiftCard;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.Loyalty;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderGuestPersonalInfo;
using WelneRo.ZalnoRel.Presentation.ViewModels.PaymentMethods;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    /// <summary>
    /// Exits go through SetResult, which navigates back with an OrderCheckoutResult, and
    /// HandleResult receives the details returned by the personal info screen this class opens.
    /// </summary>
    public class OrderCheckoutViewModel
        : LifecycleViewModel, IViewModelWithLoadingStatus, ILifecycleViewModelWithResult<OrderCheckoutResult>, ILifecycleViewModelWithResultHandler
    {
        /// <summary>
        /// Keys read from the session info in SubmitOrderForUserAsync; the values stored under them
        /// are passed into every signed-in user's payment as the external provider name and access
        /// token.
        /// </summary>
        private const string PaymentProviderKey = "ExternalProviderName";
        private const string PaymentProviderTokenKey = "ExternalAccessToken";
        /// <summary>
        /// Index of the first option in the invalid order time flyout; choosing that option closes
        /// checkout and asks the caller for a new order time.
        /// </summary>
        private const int SelectNewTimeOptionIndex = 0;
        private const int ApplyRewardErrorEditOrderOptionIndex = 0;
        private readonly INavigationService _navigationService;
        private readonly IOperationFactory _operationFactory;
        private readonly ISessionContainer _sessionContainer;
        private readonly IOrderContainer _orderContainer;
        private readonly IOrderService _orderService;
        private readonly IPaymentService _paymentService;
        private readonly IOrderCheckoutMediator _orderCheckoutMediator;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IUserService _userService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IBritefenService _britefenService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly IMenuService _menuService;
        private readonly IEnvironmentConfig _environmentConfig;
        private readonly ILoyaltyService _loyaltyService;
        /// <summary>
        /// Set by RefreshIsFavoriteLocationAsync and read only when building the confirmation
        /// parameters, so it stays false if that call never succeeds.
        /// </summary>
        private bool _isLocationFavorite;
        /// <summary>
        /// Set to true by UpdateTips once an order arrives with tip values, and passed into each
        /// new OrderPriceViewModel; nothing in this class sets it back to false.
        /// </summary>
        private bool _isTipsAllowed;
        private string _orderTypeValue;
        private string _restaurantTitle;
        private string _dispatchTimeTitle;
        private string _specialInstructions;
        private string _specialDeliveryInstructions;
        /// <summary>
        /// Loaded for signed-in users in InitializeAsync; HandlePhoneNumberChanges reads it to
        /// decide whether the phone number entered at checkout should be written back to the
        /// profile.
        /// </summary>
        private WelneRo.ZalnoRel.Application.Services.User.UserProfile _userProfile;
        private InlineMessageViewModel _paymentsMessage;
        private InlineMessageViewModel _personalInfoMessage;
        private bool _isGuest;
        private CheckoutOrderModel _orderInfo;
        private TimeInfo _timeInfo;
        private DateTime? _orderDateTime;
        private List<OrderProductItemViewModel> _productItems;
        private string _promoCode;
        private ISessionInfo _sessionInfo;
        private bool _isSubmittingOrder;
        /// <summary>
        /// Starts empty, so IsPersonalInfoSpecified fails until InitializeAsync fills it from the
        /// profile or a guest returns details through HandleResult.
        /// </summary>
        private PersonalInfo _personalInfo = new PersonalInfo();
        /// <summary>
        /// Supplies the token for order refreshes that may navigate back on an invalid cart;
        /// CancelAutomaticNavigation swaps in a new source and cancels the old one, so handlers
        /// already running see cancellation and keep the user on this screen.
        /// </summary>
        private CancellationTokenSource _navigateBackCancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Raised with no payload to ask the view for promo code entry, either from
        /// ProcessPromoCodeActionAsync or after a reward or offer has been removed to make room for
        /// a code.
        /// </summary>
        public Interaction AddPromoCodeInteraction { get; } = new Interaction();

        public Interaction<RequestUserActionInteraction>
            RequestUserActionInteraction { get; } = new Interaction<RequestUserActionInteraction>();

        /// <summary>
        /// Carries each two-option replacement or selection-error dialog; every request names the
        /// command that receives the user's choice, so the result comes back through that command
        /// rather than through this interaction.
        /// </summary>
        public Interaction<RequestCheckoutReplacementDialogInteraction>
            PromocodeRewardsAndOffersReplacementDialogInteraction {get; } = new Interaction<RequestCheckoutReplacementDialogInteraction>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } =
            new ActivityIndicatorViewModel();

        public string SubmitOrderButtonText { get; } = Strings.OrderCheckout_SubmitOrder_Button;
        /// <summary>
        /// Placeholder text until RefreshTimeIfNeeded first runs and replaces it with the localized
        /// ASAP text, a formatted date and time, or an empty string.
        /// </summary>
        private string _orderCompletedTime = "ASAP";
        /// <summary>
        /// True until the first RefreshOrderAsync run, which is the only run that also loads
        /// billing accounts and the favorite flag.
        /// </summary>
        private bool _isFirstInitialization = true;

        public OrderCheckoutViewModel(INavigationService navigationService,
            IOperationFactory operationFactory,
            ISessionContainer sessionContainer,
            IOrderContainer orderContainer,
            IOrderService orderService,
            IPaymentService paymentService,
            IOrderCheckoutMediator orderCheckoutMediator,
            IUserService userService,
            IFavoriteLocationService favoriteLocationService,
            IUserInteractionService userInteractionService,
            IBritefenService britefenService,
            IOrderOptionsService orderOptionsService,
            IMenuService menuService,
            IEnvironmentConfig environmentConfig,
            ILoyaltyService loyaltyService)
        {
            _operationFactory = operationFactory;
            _orderService = orderService;
            _sessionContainer = sessionContainer;
            _orderContainer = orderContainer;
            _navigationService = navigationService;
            _paymentService = paymentService;
            _orderCheckoutMediator = orderCheckoutMediator;
            _userInteractionService = userInteractionService;
            _userService = userService;
            _favoriteLocationService = favoriteLocationService;
            _britefenService = britefenService;
            _orderOptionsService = orderOptionsService;
            _menuService = menuService;
            _environmentConfig = environmentConfig;
            _loyaltyService = loyaltyService;
            // The mediator gets this instance before the child view models are built;
            // RewardsAndOffersViewModel receives the same mediator.
            _orderCheckoutMediator.SetOrderCheckoutViewModel(this);

            CreditCardsContainerViewModel = new CreditCardsContainerViewModel();
            GiftCardsContainerViewModel = new GiftCardsContainerViewModel();
            // TipViewModel calls UpdateTipAsync when a tip is chosen, so each tip change goes to
            // the server and the order it returns refreshes the whole screen.
            TipViewModel = new TipViewModel(UpdateTipAsync);
            RewardsAndOffersViewModel = new RewardsAndOffersViewModel(orderCheckoutMediator);
            LoyaltyGuestViewModel = new CheckoutLoyaltyGuestViewModel();
        }

        public Command SubmitOrderCommand
        {
            get { return CommandProvider.GetForAsync(SubmitOrderActionAsync); }
        }

        public Command AddCreditCardCommand
        {
            get { return CommandProvider.Get(NavigateToAddCreditCard); }
        }

        public Command AddGiftCardCommand
        {
            get { return CommandProvider.Get(NavigateToAddGiftCard); }
        }

        public Command FillUpPersonalInfoCommand
        {
            get { return CommandProvider.Get(NavigateToPersonalInfoFillUp); }
        }

        public Command NavigateBackCommand
        {
            get { return CommandProvider.Get(NavigateBack); }
        }

        public Command ProcessPromoCodeCommand
        {
            get { return CommandProvider.GetForAsync(ProcessPromoCodeActionAsync); }
        }

        public Command<CreditCardItemViewModel> SelectCreditCardCommand
        {
            get { return CommandProvider.Get<CreditCardItemViewModel>(SelectCreditCard); }
        }

        public Command<GiftCardItemViewModel> SelectGiftCardCommand
        {
            get { return CommandProvider.Get<GiftCardItemViewModel>(SelectGiftCard); }
        }

        public Command RefreshOrderCommand
        {
            get { return CommandProvider.GetForAsync(RefreshOrderAsync); }
        }

        public Command NavigateToFeeDetailsCommand
        {
            get { return CommandProvider.Get(NavigateToFeeDetails); }
        }

        public Command<CheckoutReplacementDialogInteractionResult> PromocodeToRewardOrOfferReplacementCommand
        {
            get { return CommandProvider.Get<CheckoutReplacementDialogInteractionResult>(OnPromocodeToRewardOrOfferReplacementDialogResult); }
        }

        public Command<CheckoutReplacementDialogInteractionResult> RewardOrOfferToPromocodeReplacementCommand
        {
            get { return CommandProvider.Get<CheckoutReplacementDialogInteractionResult>(OnRewardOrOfferToPromocodeReplacementDialogResult); }
        }

        public Command<CheckoutReplacementDialogInteractionResult> RewardOrOfferSelectionErrorCommand
        {
            get { return CommandProvider.Get<CheckoutReplacementDialogInteractionResult>(OnRewardOrOfferSelectionErrorDialogResult); }
        }

        /// <summary>
        /// Null hides the payments message. Every payment selection change clears it first, and it
        /// is set again only for the missing-payment error or the info shown when both card types
        /// are selected.
        /// </summary>
        public InlineMessageViewModel PaymentsMessage
        {
            get { return _paymentsMessage; }
            private set
            {
                if (Equals(_paymentsMessage, value))
                {
                    return;
                }

                _paymentsMessage = value;
                RaisePropertyChanged();
            }
        }

        public InlineMessageViewModel PersonalInfoMessage
        {
            get { return _personalInfoMessage; }
            private set
            {
                if (Equals(_personalInfoMessage, value))
                {
                    return;
                }

                _personalInfoMessage = value;
                RaisePropertyChanged();
            }
        }

        public CreditCardsContainerViewModel CreditCardsContainerViewModel { get; }
        public GiftCardsContainerViewModel GiftCardsContainerViewModel { get; }
        public RewardsAndOffersViewModel RewardsAndOffersViewModel { get; }
        public TipViewModel TipViewModel { get; }
        public CheckoutLoyaltyGuestViewModel LoyaltyGuestViewModel { get; }

        /// <summary>
        /// The two add-card command notifications are raised as well, so bound views re-query those
        /// commands when the session switches between guest and signed-in.
        /// </summary>
        public bool IsGuest
        {
            get { return _isGuest; }
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged(nameof(AddCreditCardCommand));
                RaisePropertyChanged(nameof(AddGiftCardCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Holds the latest checkout order from the server. Every dependent property is computed
        /// from it on read, so the setter raises a change for each of them, commands included.
        /// Equals skips the notifications only when the same instance, or an equal one, is assigned
        /// again.
        /// </summary>
        private CheckoutOrderModel OrderInfo
        {
            get { return _orderInfo; }
            set
            {
                if (Equals(_orderInfo, value))
                {
                    return;
                }

                _orderInfo = value;
                RaisePropertyChanged(nameof(AddGiftCardCommand));
                RaisePropertyChanged(nameof(Order));
                RaisePropertyChanged(nameof(NavigateToFeeDetailsCommand));
                RaisePropertyChanged(nameof(OrderPrice));
                RaisePropertyChanged(nameof(RewardOrOfferToPromocodeReplacementCommand));
                RaisePropertyChanged(nameof(RestaurantLocationName));
                RaisePropertyChanged(nameof(IsSpecialInstructionsAvailable));
                RaisePropertyChanged(nameof(IsAnyInstructionsAvailable));
                RaisePropertyChanged(nameof(UserAddress));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Null until the first order arrives, which is why the getters that depend on it use
        /// null-conditional access.
        /// </summary>
        private OrderModel Order
        {
            get { return OrderInfo?.Order; }
        }

        /// <summary>
        /// Built once by RefreshTimeIfNeeded from the first order and kept afterwards; IsWarning
        /// reads IsDue from it.
        /// </summary>
        private TimeInfo TimeInfo
        {
            get { return _timeInfo; }
            set
            {
                if (Equals(_timeInfo, value))
                {
                    return;
                }

                _timeInfo = value;
                RaisePropertyChanged(nameof(RewardOrOfferToPromocodeReplacementCommand));
                RaisePropertyChanged(nameof(IsWarning));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Set only when the order is scheduled in advance and its pickup time parses;
        /// NavigateToOrderConfirmation prefers it over an estimated preparation time.
        /// </summary>
        private DateTime? OrderDateTime
        {
            get { return _orderDateTime; }
            set
            {
                if (Equals(_orderDateTime, value))
                {
                    return;
                }

                _orderDateTime = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A new instance is built on every read from the current Order and the tip flag, so a
        /// change notification for OrderPrice makes the view pick up fresh values.
        /// </summary>
        public OrderPriceViewModel OrderPrice
        {
            get { return new OrderPriceViewModel(Order, _isTipsAllowed, true, true, NavigateToFeeDetailsCommand); }
        }

        /// <summary>
        /// Compared by reference, and UpdateData builds a new list each time, so every order update
        /// raises a change even when the products are the same.
        /// </summary>
        public List<OrderProductItemViewModel> ProductItems
        {
            get { return _productItems; }
            set
            {
                if (Equals(ProductItems, value))
                {
                    return;
                }

                _productItems = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Mirrors the order's promo code after each update; ProcessPromoCodeActionAsync treats a
        /// non-blank value as an applied code and removes it instead of adding one.
        /// </summary>
        public string PromoCode
        {
            get { return _promoCode; }
            set
            {
                if (string.Equals(_promoCode, value, StringComparison.Ordinal))
                {
                    return;
                }

                _promoCode = value;
                RaisePropertyChanged();
            }
        }

        public string RestaurantLocationName
        {
            get { return Order?.RestaurantInfo?.ShortInfo ?? string.Empty; }
        }

        public string OrderCompletedTime
        {
            get { return _orderCompletedTime; }
            set
            {
                if (string.Equals(_orderCompletedTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderCompletedTime = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// False while no time info exists; while it is true, SubmitOrderActionAsync refuses to
        /// submit and refreshes the time instead.
        /// </summary>
        public bool IsWarning
        {
            get { return TimeInfo?.IsDue ?? false; }
        }

        public string SpecialInstructions
        {
            get { return _specialInstructions; }
            set
            {
                if (string.Equals(_specialInstructions, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _specialInstructions, value);
                RaisePropertyChanged();
            }
        }

        public bool IsSpecialInstructionsAvailable
        {
            get { return Order?.IsSpecialInstructionsAvailable ?? false; }
        }

        /// <summary>
        /// Only Dispatch (delivery) orders take delivery instructions;
        /// SubmitDeliverInstructionsIfNeeded sends them just before payment.
        /// </summary>
        public bool IsDeliveryInstructionsAvailable
        {
            get { return HandoffMode == HandoffMode.Dispatch; }
        }

        public bool IsAnyInstructionsAvailable
        {
            get { return IsSpecialInstructionsAvailable || IsDeliveryInstructionsAvailable; }
        }

        public string SpecialDeliveryInstructions
        {
            get { return _specialDeliveryInstructions; }
            set
            {
                if (string.Equals(_specialDeliveryInstructions, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _specialDeliveryInstructions, value);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Loaded once in InitializeAsync; submit later reads the guest flag, the user id and the
        /// payment provider values from it.
        /// </summary>
        private ISessionInfo SessionInfo
        {
            get { return _sessionInfo; }
            set
            {
                if (Equals(_sessionInfo, value))
                {
                    return;
                }

                _sessionInfo = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// While true, NavigateBack does nothing, so an invalid cart or the back command cannot
        /// leave the screen in the middle of a submit; the NavigateBackCommand notification lets
        /// the view re-query that command.
        /// </summary>
        public bool IsSubmittingOrder
        {
            get { return _isSubmittingOrder; }
            private set
            {
                if (_isSubmittingOrder == value)
                {
                    return;
                }

                _isSubmittingOrder = value;
                RaisePropertyChanged(nameof(NavigateBackCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Replaced as a whole rather than changed in place, so each change raises notifications
        /// for this property and for FillUpPersonalInfoCommand.
        /// </summary>
        public PersonalInfo PersonalInfo
        {
            get { return _personalInfo; }
            private set
            {
                if (Equals(_personalInfo, value))
                {
                    return;
                }

                _personalInfo = value;
                RaisePropertyChanged(nameof(FillUpPersonalInfoCommand));
                RaisePropertyChanged();
            }
        }

        public string OrderTypeValue
        {
            get { return _orderTypeValue; }
            set
            {
                if (string.Equals(_orderTypeValue, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _orderTypeValue, value);
                RaisePropertyChanged();
            }
        }

        public string RestaurantTitle
        {
            get { return _restaurantTitle; }
            set
            {
                if (string.Equals(_restaurantTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _restaurantTitle, value);
                RaisePropertyChanged();
            }
        }

        public string DispatchTimeTitle
        {
            get { return _dispatchTimeTitle; }
            set
            {
                if (string.Equals(_dispatchTimeTitle, value, StringComparison.Ordinal))
                {
                    return;
                }

                SetValue(ref _dispatchTimeTitle, value);
                RaisePropertyChanged();
            }
        }

        public string UserAddress
        {
            get { return Order?.DeliveryAddress; }
        }

        /// <summary>
        /// Falls back to PickUpWindow when no order options exist, which makes the screen behave as
        /// a pickup order.
        /// </summary>
        public HandoffMode HandoffMode
        {
            get { return _orderOptionsService?.OrderOptions?.HandoffMode ?? HandoffMode.PickUpWindow; }
        }

        private bool IsFirstInitialization
        {
            get { return _isFirstInitialization; }
            set
            {
                if (_isFirstInitialization == value)
                {
                    return;
                }

                _isFirstInitialization = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Steps run in a fixed order: the current order and its special instructions, the session
        /// that decides guest or user, the handoff wording, and then loyalty data. Signed-in users
        /// get their profile, which fills PersonalInfo, followed by loyalty checkout info for the
        /// order id. Guests get a points estimate instead. The checkout order itself is not loaded
        /// here; RefreshOrderCommand does that.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            var order = await _orderService.GetCurrentOrderAsync();
            SpecialInstructions = order.SpecialInstructions;

            SessionInfo = await _sessionContainer.GetSessionInfoAsync();
            IsGuest = SessionInfo.IsGuest;

            UpdateStrings();

            // Reset to empty on every initialization; for signed-in users the profile request
            // below replaces it.
            PersonalInfo = new PersonalInfo();

            // Passes the order id to the rewards section before any loyalty data arrives.
            RewardsAndOffersViewModel.Initialize(order.Id);

            if (!IsGuest)
            {
                await _operationFactory
                  .Create(this)
                  .WithLoadingNotification()
                  .WithExpressionAsync(cancellationToken => _userService.GetProfileAsync(cancellationToken))
                  .OnSuccess(userProfile =>
                  {
                      _userProfile = userProfile;
                      PersonalInfo = new PersonalInfo
                      {
                          Email = _userProfile.Email,
                          FirstName = _userProfile.FirstName,
                          LastName = _userProfile.LastName,
                          PhoneNumber = _userProfile.Phone
                      };
                  })
                  .ExecuteAsync();

                if (!string.IsNullOrWhiteSpace(order?.Id))
                {
                    // The rewards section shows its own loading indicator through OnStart and
                    // OnFinish while this request runs.
                    await _operationFactory
                     .Create(this)
                     .WithLoadingNotification()
                     .WithExpressionAsync(cancellationToken => _loyaltyService.GetLoyaltyCheckoutInfoAsync(order.Id, cancellationToken))
                     .OnError<Exception>(OnGetLoyaltyCheckoutInfoError)
                     .OnSuccess(OnCheckoutLoyaltyLoaded)
                     .OnStart(() => RewardsAndOffersViewModel.ActivityIndicatorViewModel.IsLoading = true)
                     .OnFinish(() => RewardsAndOffersViewModel.ActivityIndicatorViewModel.IsLoading = false)
                     .ExecuteAsync();
                }
            }
            else if (!string.IsNullOrWhiteSpace(order?.Id))
            {
                // Guests are estimated on the subtotal after discount, and the same amount is
                // passed for both arguments; for example a subtotal of 25 with a discount of 5
                // sends 20 and 20.
                var guestPriceAmount = order.Subtotal - order.Discount;
                await _operationFactory
                 .Create(this)
                 .WithLoadingNotification()
                 .WithExpressionAsync(cancellationToken => _loyaltyService.EstimateLoyaltyPointsForGuestAsync(guestPriceAmount, guestPriceAmount, cancellationToken))
                 .OnSuccess(OnEstimateLoyaltyPoints)
                 .ExecuteAsync();
            }
        }

        private void OnGetLoyaltyCheckoutInfoError(OperationError<Exception> obj)
        {
        }

        /// <summary>
        /// Turns the loyalty info into item view models wired to the rewards section's toggle
        /// handlers, and uses empty lists when offers or rewards are null. At most eight rewards
        /// are kept while offers are not limited, so twelve rewards show the first eight in the
        /// server's order. If the current order already carries an applied reward, the first one is
        /// marked as selected so the section matches the server.
        /// </summary>
        private void OnCheckoutLoyaltyLoaded(CheckoutLoyaltyInfo checkoutLoyaltyInfo)
        {
            var offerItems = checkoutLoyaltyInfo.Offers?.Select(x => new OfferCheckoutItemViewModel(x.Id, x.Name?.Trim(), x.IsApplied, x.Image, x.ExpirationDate, x.DisplayEndDate, RewardsAndOffersViewModel.OnOfferToggled)).ToList();
            var offers = offerItems ?? new List<OfferCheckoutItemViewModel>();
            var rewardItems = checkoutLoyaltyInfo.Rewards?.Take(8).Select(x => new RewardCheckoutItemViewModel(x.Id, x.Name?.Trim(), x.PointsToUnlock, x.Image, x.IsApplied, RewardsAndOffersViewModel.OnRewardToggled)).ToList();
            var rewards = rewardItems ?? new List<RewardCheckoutItemViewModel>();

            RewardsAndOffersViewModel.Update(offers, rewards);

            if (Order.AppliedRewards?.Any() == true)
            {
                var reward = Order.AppliedRewards?.FirstOrDefault();
                if (reward != null)
                {
                    RewardsAndOffersViewModel.OnSelectionApplied(reward.Id);
                }
            }
        }

        /// <summary>
        /// Picks delivery or pickup wording from the handoff mode; any mode other than Dispatch,
        /// including missing options, gets the pickup texts.
        /// </summary>
        private void UpdateStrings()
        {
            if (_orderOptionsService?.OrderOptions?.HandoffMode == HandoffMode.Dispatch)
            {
                RestaurantTitle = Strings.OrderLocation_Dispatch_Title;
                OrderTypeValue = Strings.OrderType_Delivery;
                DispatchTimeTitle = Strings.OrderTime_DeliveryTime_Title;
            }
            else
            {
                RestaurantTitle = Strings.OrderLocation_PickingUp_Title;
                OrderTypeValue = Strings.OrderType_PickUp;
                DispatchTimeTitle = Strings.OrderTime_PickupTime_Title;
            }
        }

        /// <summary>
        /// Neither branch asks the server to validate or to create a card. The first run chains
        /// billing schemes and then the favorite check after the order loads, because both read
        /// OrderInfo or Order. Later runs only refresh the order.
        /// </summary>
        private async Task RefreshOrderAsync()
        {
            if (IsFirstInitialization)
            {
                IsFirstInitialization = false;
                await ForceRefreshOrderAsync(false, false, () => RefreshBillingSchemesAndAccountsAsync(RefreshIsFavoriteLocationAsync));
            }
            else
            {
                await ForceRefreshOrderAsync(false, false);
            }
        }

        /// <summary>
        /// Declared async void because TipViewModel takes it as a plain callback. The returned
        /// order refreshes the screen, and the tip list is then reselected to the tip the server
        /// stored.
        /// </summary>
        private async void UpdateTipAsync(TipInfo tipInfo)
        {
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(async cancellationToken => await _orderService.SetTipAsync(tipInfo, cancellationToken))
                                   .OnSuccess(order =>
                                    {
                                        UpdateData(order);
                                        TipViewModel.SetSelectedItem(order.Order.Tip);
                                    })
                                   .ExecuteAsync();
        }

        /// <summary>
        /// Fetches the checkout order, applies it with UpdateData and only then runs onSuccess. It
        /// returns true only when an order arrived. A null order navigates back. An invalid cart
        /// shows the exception message and navigates back unless the navigate-back token was
        /// cancelled. An invalid time goes to OnInvalidOrderTimeErrorAsync, and any error leaves
        /// the result false.
        /// </summary>
        private async Task<bool> ForceRefreshOrderAsync(bool createCardIfMissing = false, bool validate = true, Func<Task> onSuccess = null)
        {
            var isValid = false;

            // Captured before the request starts, so a CancelAutomaticNavigation call while the
            // request is running cancels exactly this run.
            var navigateBackCancellationToken = _navigateBackCancellationTokenSource.Token;
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(_ => _orderService.GetCheckoutOrderAsync(createCardIfMissing, validate, TipViewModel?.TipItems?.Count == 0))
                                   .OnSuccessAsync(async (order, _) =>
                                    {
                                        if (order == null)
                                        {
                                            NavigateBack();
                                            return;
                                        }

                                        UpdateData(order);
                                        isValid = true;

                                        if (onSuccess != null)
                                        {
                                            await onSuccess();
                                        }
                                    })
                                    .OnErrorAsync<InvalidCartException>(
                                        async (error, token) =>
                                        {
                                            if (token.IsCancellationRequested)
                                            {
                                                return;
                                            }

                                            await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile,
                                                                               error.Exception.Message,
                                                                               Strings.UserError_Dialog_Action_Ok);
                                            NavigateBack();
                                        })
                                   .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                                   .ExecuteAsync(navigateBackCancellationToken);

            return isValid;
        }

        /// <summary>
        /// Offers choosing a new time as the first option. That choice closes checkout with Ok and
        /// IsOrderTimeRequested set. Any other answer closes with Canceled only when no order has
        /// been loaded yet; otherwise the screen stays on the last order. The promo code apply and
        /// remove operations use it as well.
        /// </summary>
        internal async Task OnInvalidOrderTimeErrorAsync(OperationError<InvalidOrderTimeException> error,
            CancellationToken cancellationToken)
        {
            var result = await _userInteractionService.ShowTwoOptionsFlyoutAsync(Strings.InvalidOrderTimeError_Title,
                Strings.InvalidOrderTimeError_Message,
                Strings.InvalidOrderTimeError_SelectNewTime, null);

            if (result == SelectNewTimeOptionIndex)
            {
                var result1 = new OrderCheckoutResult { IsOrderTimeRequested = true };
                SetResult(ResultCode.Ok, result1);
            }
            else if (OrderInfo == null)
            {
                var result2 = new OrderCheckoutResult();
                SetResult(ResultCode.Canceled, result2);
            }
        }

        /// <summary>
        /// Requires OrderInfo to be set, since the basket id comes from it. The billing schemes are
        /// set before the card lists are refreshed and the defaults selected, and onSuccess runs
        /// only after all of that. A null result skips everything, onSuccess included, and a
        /// cancelled operation shows a timed-out error.
        /// </summary>
        private async Task RefreshBillingSchemesAndAccountsAsync(Func<Task> onSuccess = null)
        {
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(_ => LoadBillingSchemesAsync(OrderInfo.Order.Id))
                                   .OnSuccessAsync(async (result, token) =>
                                                   {
                                                       if (result == null)
                                                       {
                                                           return;
                                                       }

                                                       var defaultCreditCard = result.DefaultCreditCard;
                                                       var defaultGiftCard = result.DefaultGiftCard;

                                                       CreditCardsContainerViewModel.SetBillingScheme(result.CreditCardBillingScheme);
                                                       GiftCardsContainerViewModel.SetBillingScheme(result.GiftCardBillingScheme);

                                                       if (result.CreditCards != null)
                                                       {
                                                           CreditCardsContainerViewModel.RefreshCreditCards(result.CreditCards);
                                                       }

                                                       if (defaultCreditCard != null)
                                                       {
                                                           SelectCreditCard(defaultCreditCard);
                                                       }

                                                       if (result.GiftCards != null)
                                                       {
                                                           GiftCardsContainerViewModel.RefreshGiftCards(result.GiftCards);
                                                       }

                                                       if (defaultGiftCard != null)
                                                       {
                                                           SelectGiftCard(defaultGiftCard);
                                                       }

                                                       if (onSuccess != null)
                                                       {
                                                           await onSuccess();
                                                       }
                                                   })
                                    .OnCancelAsync(token => _userInteractionService.ShowErrorAsync(
                                        Strings.UserError_Dialog_Tile, Strings.Exception_TimedOut_Text, Strings.UserError_Dialog_Action_Ok))
                                   .ExecuteAsync();
        }

        private async Task RefreshIsFavoriteLocationAsync()
        {
            await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(token => _favoriteLocationService.IsFavoriteLocationAsync(Order.RestaurantId, token))
                                   .OnSuccess(isFavorite => _isLocationFavorite = isFavorite)
                                   .ExecuteAsync();
        }

        /// <summary>
        /// Takes the first scheme of each type from the server list. A card list stays null when
        /// its scheme or that scheme's accounts are missing, and the caller then leaves that list
        /// unchanged. The default credit card is the first account flagged IsDefault. The default
        /// gift card is the one whose account id matches the id fetched from the user service,
        /// which is asked only when gift card accounts exist.
        /// </summary>
        private async Task<BillingSchemesInfo> LoadBillingSchemesAsync(string basketId)
        {
            IReadOnlyCollection<BillingSchemeModel> billingSchemes = await _paymentService.GetBillingSchemesAsync(basketId);

            BillingSchemeModel creditCardBillingScheme = billingSchemes.FirstOrDefault(item => item.Type == BillingSchemeType.CreditCard);
            BillingSchemeModel giftCardBillingScheme = billingSchemes.FirstOrDefault(item => item.Type == BillingSchemeType.GiftCard);

            List<CreditCardItemViewModel> creditCards = null;
            CreditCardItemViewModel defaultCreditCard = null;

            if (creditCardBillingScheme?.Accounts != null)
            {
                creditCards = creditCardBillingScheme.Accounts
                                                     .Select(item => new CreditCardItemViewModel(item))
                                                     .ToList();

                defaultCreditCard = creditCards.FirstOrDefault(item => item.IsDefault);
            }

            List<GiftCardItemViewModel> giftCards = null;
            GiftCardItemViewModel defaultGiftCard = null;

            if (giftCardBillingScheme?.Accounts != null)
            {
                giftCards = giftCardBillingScheme.Accounts
                                                 .Select(item => new GiftCardItemViewModel(item))
                                                 .ToList();

                long? defaultGiftCardId = await _userService.TryFetchDefaultGiftCardAsync();
                defaultGiftCard = giftCards.FirstOrDefault(item => item.BillingAccount.Id == defaultGiftCardId);
            }

            return new BillingSchemesInfo(
                billingSchemes, creditCardBillingScheme, giftCardBillingScheme, creditCards, giftCards,
                defaultCreditCard, defaultGiftCard);
        }

        /// <summary>
        /// Every order response ends up here. OrderInfo is assigned first because Order, which the
        /// product list, the promo code and the time refresh read, is derived from it. Tips are
        /// rebuilt last from the same model. The orderInfo argument must not be null, since its
        /// Order is read directly.
        /// </summary>
        internal void UpdateData(CheckoutOrderModel orderInfo)
        {
            OrderInfo = orderInfo;
            TipViewModel.Subtotal = orderInfo.Order.Subtotal;
            ProductItems = Order?.Products.Select(product => new OrderProductItemViewModel(product, false)).ToList();
            PromoCode = Order?.PromoCode;
            RefreshTimeIfNeeded();
            UpdateTips(orderInfo);
        }

        /// <summary>
        /// Builds the tip choices only when the config has at least one value; otherwise nothing
        /// changes, including the tip items and _isTipsAllowed.
        /// </summary>
        private void UpdateTips(CheckoutOrderModel orderInfo)
        {
            TipsModel tipsModelConfig = orderInfo?.Tips;

            if (tipsModelConfig?.Values?.Any() == true)
            {
                _isTipsAllowed = true;

                var anyItemSelected = false;
                // A preset is selected only when there is no custom tip and the value equals the
                // default. For example values 15, 18 and 20 with default 18 and no custom tip
                // select 18. A custom tip of 3 leaves every preset unselected.
                var tips = tipsModelConfig.Values.Select(tipValue =>
                {
                    bool isItemSelected = !tipsModelConfig.CustomTip.HasValue && tipValue.Equals(tipsModelConfig.DefaultValue);
                    if (isItemSelected)
                    {
                        anyItemSelected = true;
                    }

                    return new TipModel
                    {
                        Value = tipValue,
                        Title = tipsModelConfig.Type == TipValueType.Percent
                            ? string.Format(Strings.Tip_Percent_Value_Template, tipValue)
                            : PriceFormatter.FormatPrice(tipValue),
                        IsSelected = isItemSelected
                    };
                }).ToList();

                // Other is appended after the presets and is selected whenever no preset matched,
                // which also happens when the default is not among the values; its value is the
                // custom tip, or 0 when there is none.
                tips.Add(new TipModel
                {
                    Title = Strings.Tip_Other_Item,
                    Value = tipsModelConfig.CustomTip ?? 0,
                    IsSelected = !anyItemSelected,
                    IsCustom = true
                });

                TipViewModel?.SetTipItems(tips, tipsModelConfig.Type);
                // The title follows the handoff mode of the returned order itself, not the shared
                // order options used elsewhere on the screen.
                string title = orderInfo.Order.HandoffMode == HandoffMode.Dispatch
                    ? Strings.AddTip_Delivery_Title
                    : Strings.AddTip_PickUp_Title;
                TipViewModel?.SetTitle(title);
            }
        }

        /// <summary>
        /// Validates locally, then runs one operation that refreshes the order with server
        /// validation and submits only if that refresh succeeded. Payment errors get specific
        /// handling and any other error is tracked as a checkout failure. IsSubmittingOrder is
        /// cleared in the finally on every path.
        /// </summary>
        private async Task SubmitOrderActionAsync()
        {
            // The placed-order engagement event is sent on every tap, before any validation.
            _britefenService.Engage("orderPlaced");

            try
            {
                // The single | runs all three checks even after one fails, so the payment and
                // personal info inline errors both appear in one tap; IsWarning is joined with ||
                // after them.
                if (!IsPaymentSpecified() | !IsPersonalInfoSpecified() | !TipViewModel.IsCustomTipValid() || IsWarning)
                {
                    // Builds a semicolon-separated list of reasons for failure tracking; for
                    // example missing payment and personal info give payment;personal info;. The
                    // checks run again here and re-show their inline messages.
                    string errorSummary = string.Empty;

                    if (!IsPaymentSpecified())
                    {
                        errorSummary += "payment;";
                    }

                    if (!IsPersonalInfoSpecified())
                    {
                        errorSummary += "personal info;";
                    }

                    if (!TipViewModel.IsCustomTipValid())
                    {
                        errorSummary += "custom tip;";
                    }

                    if (IsWarning)
                    {
                        errorSummary += "warning";
                    }

                    TrackSubmitOrderFailure(errorSummary);

                    // The time may have become due, so it is refreshed before returning, which
                    // updates OrderCompletedTime and the warning.
                    RefreshTimeIfNeeded();
                    return;
                }

                // Set before the request so that NavigateBack is blocked during both the refresh
                // and the submit.
                IsSubmittingOrder = true;
                await _operationFactory.Create(this)
                                   .WithLoadingNotification()
                                   .WithExpressionAsync(async _ =>
                                    {
                                        // The order is fetched again with server validation.
                                        // Submission happens only when that refresh returned an
                                        // order; otherwise the result is null and the success
                                        // handler does nothing.
                                        if (await ForceRefreshOrderAsync())
                                        {
                                            return await SubmitOrderAsync();
                                        }

                                        return null;  
                                    })
                                   .OnSuccessAsync(async (result, token) =>
                                    {
                                        if (result != null)
                                        {
                                            // On success the entered card details are cleared, a
                                            // new phone number may be saved, and the wanted pickup
                                            // time is reset before the confirmation screen opens.
                                            // Purchase tracking then starts without being awaited.
                                            Analytics.Current.TrackCheckoutEnd();

                                            CreditCardsContainerViewModel.ClearAllCardInfo();
                                            HandlePhoneNumberChanges();
                                            await _orderService.SetUserPickupTimeWantedAsync(null);
                                            NavigateToOrderConfirmation(result);
                                            TrackPurchaseAsync(result, Order).FireAndForget();
                                        }
                                    })
                                   .OnErrorAsync<InvalidAmountSumPaymentException>(async (error, token) =>
                                    {
                                        // A payment amount mismatch reloads the order with
                                        // createCardIfMissing set before the server's message is
                                        // shown, so the amounts on screen match the server's
                                        // again.
                                        TrackSubmitOrderFailure("operation error");

                                        await ForceRefreshOrderAsync(true);
                                        await _userInteractionService
                                        .ShowErrorAsync(Strings.UserError_Dialog_Tile, error.Exception.Message, Strings.UserError_Dialog_Action_Ok);
                                    })
                                   .OnErrorAsync<LowBalancePaymentException>(OnLowBalancePaymentErrorAsync)
                                   .OnError<Exception>(TrackSubmitOrderFailure)
                                   .ExecuteAsync();
            }
            finally
            {
                IsSubmittingOrder = false;
            }
        }

        /// <summary>
        /// Shows the low-balance dialog only when a gift card is the only payment selected. With a
        /// credit card also selected, it sets Handled to false, so this handler does not treat the
        /// error as handled.
        /// </summary>
        private async Task OnLowBalancePaymentErrorAsync(OperationError<LowBalancePaymentException> operationError, CancellationToken cancellationToken)
        {
            TrackSubmitOrderFailure("operation error");
            if (GiftCardsContainerViewModel.SelectedGiftCard != null &&
                CreditCardsContainerViewModel.SelectedCreditCard == null)
            {
                await _userInteractionService.ShowErrorAsync(Strings.OrderCheckout_GiftCardLowBalance_Title,
                    Strings.OrderCheckout_GiftCardLowBalance_Message,
                    Strings.OrderCheckout_GiftCardLowBalance_Ok);
            }
            else
            {
                operationError.Handled = false;
            }
        }

        /// <summary>
        /// Loads the restaurant menu and the upsell ids in parallel. Each ordered product is
        /// resolved against the menu for its name and category, and products the menu does not know
        /// are skipped. Two purchase events are sent, one for app analytics and one for ecommerce.
        /// The upsell ids are cleared last.
        /// </summary>
        private async Task TrackPurchaseAsync(SubmitOrderResult submitResult, OrderModel order)
        {
            var menuTask = _menuService.GetMenuAsync(order.RestaurantId);
            var upsellProductsTask = _orderContainer.GetUpsellItemIdsAsync();

            await Task.WhenAll(menuTask, upsellProductsTask);

            List<long> upsellProducts = upsellProductsTask.Result;
            var purchaseItems = new List<AnalyticsPurchaseItemEvent>();
            var productList = new List<ProductListItemParamsModel>();
            foreach (var product in Order.Products)
            {
                var prod = menuTask.Result.GetProduct(product.ProductId, out var category);
                if (prod != null)
                {
                    // Products whose id is in the upsell list are reported with a suggested-sell
                    // origin and the rest as default.
                    var purchaseEvent = AnalyticsPurchaseItemEvent.Create(prod.Id, prod.Name, product.Quantity, category.Name, product.Size?.Name, product.TotalCost, GetProductOrigin(prod, upsellProducts));
                    purchaseItems.Add(purchaseEvent);

                    var productListItem = new ProductListItemParamsModel(prod.Name, prod.Id.ToString(), null, product.Quantity, product.TotalCost, Constants.AppAnalytics.DefaultCurrency, upsellProducts.Contains(prod.Id), product.Size?.Name);
                    productList.Add(productListItem);
                }
            }

            var analyticsModel = new PurchaseEventModel(submitResult.PaymentResponse.Total, order.RestaurantId.ToString(), GiftCardsContainerViewModel.SelectedGiftCard != null, CreditCardsContainerViewModel.SelectedCreditCard != null, Constants.AppAnalytics.DefaultCurrency, order.SalesTax.ToString(), submitResult.PaymentResponse.OloId, productList, GiftCardsContainerViewModel.SelectedGiftCard?.PaymentType.Code,GiftBalanceAmount(submitResult), GiftCardsContainerViewModel.SelectedGiftCard?.Balance);
            AppAnalytics.Instance.TrackEvent(() => analyticsModel);

            // The tax value for this event is the sales tax plus the total fees from the payment
            // response.
            var ecommercePurchaseEvent = AnalyticsPurchaseEvent.CreateEcommercePurchaseEvent(submitResult.PaymentResponse.Total, submitResult.PaymentResponse.OloId, submitResult.PaymentResponse.SalesTax + submitResult.PaymentResponse.TotalFees, order.RestaurantId.ToString(), purchaseItems, GiftCardsContainerViewModel.SelectedGiftCard?.PaymentType.Code,GiftBalanceAmount(submitResult), GiftCardsContainerViewModel.SelectedGiftCard?.Balance);
            Analytics.Current.TrackEcommercePurchase(ecommercePurchaseEvent);
            await _orderContainer.RemoveAllUpsellItemIds();
        }

        private string GetProductOrigin(Platform.Client.Services.MenuService.Models.Product product,
            List<long> upsellProducts)
        {
            return upsellProducts.Contains(product.Id) ? "Suggested Sell" : "Default";
        }

        /// <summary>
        /// Returns what would remain on the selected gift card after the order total, or 0 without
        /// a gift card or when the balance does not exceed the total; for example a balance of 50
        /// and a total of 20 give 30.
        /// </summary>
        private double GiftBalanceAmount(SubmitOrderResult submitResult)
        {
            if (GiftCardsContainerViewModel.SelectedGiftCard == null)
            {
                return 0;
            }

            var giftBalance = GiftCardsContainerViewModel.SelectedGiftCard.Balance;
            
            if (giftBalance > submitResult.PaymentResponse.Total)
            {
                return Convert.ToInt32(giftBalance) - submitResult.PaymentResponse.Total;
            }
            return 0;
        }

        /// <summary>
        /// Used as the catch-all submit error handler: it tracks a generic failure and sets Handled
        /// to false, so the error is not treated as handled here.
        /// </summary>
        private void TrackSubmitOrderFailure(OperationError<Exception> operationError)
        {
            TrackSubmitOrderFailure("operation error");
            operationError.Handled = false;
        }

        private void TrackSubmitOrderFailure(string error)
        {
            Analytics.Current.TrackCheckoutFailure(error);
        }

        /// <summary>
        /// Saves the checkout phone number to the profile only for a signed-in user whose loaded
        /// profile has no phone. Formatting is stripped first, and the update is not awaited, so
        /// navigation does not wait for it.
        /// </summary>
        private void HandlePhoneNumberChanges()
        {
            if (IsGuest || _userProfile == null || !string.IsNullOrEmpty(_userProfile.Phone))
            {
                return;
            }

            string phoneNumber = PhoneNumberFormatter.CleanFormattedPhone(PersonalInfo.PhoneNumber);
            _userService.UpdateProfileAsync(new UpdateUserProfile { Phone = phoneNumber }).FireAndForget();
        }

        /// <summary>
        /// Does nothing before an order exists. TimeInfo is created from the first order seen, with
        /// a five minute step, and reused on later refreshes.
        /// </summary>
        private void RefreshTimeIfNeeded()
        {
            if (Order == null)
            {
                return;
            }

            if (TimeInfo == null)
            {
                const int timeStep = 5;
                TimeInfo = new TimeInfo(Order.CurrentPickupTime,
                    Order.CurrentPickupMode,
                    Order.LeadTimeEstimateMinutes,
                    Order.RestaurantOnline,
                    Order.GetDeliveryModeWorkingHours(),
                    Order.RestaurantInfo,
                    timeStep);
            }

            // The displayed time follows the pickup mode: ASAP text, the parsed advance time as
            // date and time, or empty when an advance time does not parse or the mode is neither.
            if (Order.CurrentPickupMode == TimeMode.Asap)
            {
                OrderCompletedTime = Strings.OrderReview_OrderTime_Asap;
            }
            else if (Order.CurrentPickupMode == TimeMode.Advance &&
                     TimeInfo.TryParseOrderDateTime(Order.CurrentPickupTime, out var preselectedTime))
            {
                OrderDateTime = preselectedTime;
                OrderCompletedTime = DateFormatter.FormatDateAtTime(preselectedTime);
            }
            else
            {
                OrderCompletedTime = string.Empty;
            }

            // Raised on every call because the TimeInfo setter raises IsWarning only when a new
            // TimeInfo is assigned.
            RaisePropertyChanged(nameof(IsWarning));
        }

        /// <summary>
        /// Requires at least one credit or gift card to be selected. On failure it also shows the
        /// error inline, so calling it has a visible effect.
        /// </summary>
        private bool IsPaymentSpecified()
        {
            if (CreditCardsContainerViewModel.SelectedCreditCard == null &&
                GiftCardsContainerViewModel.SelectedGiftCard == null)
            {
                ShowPaymentsInlineMessage(Strings.OrderCheckout_Not_Selected_Payment_Method_Message, InlineMessageType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fails and shows the inline error when PersonalInfo does not report sufficient details.
        /// </summary>
        private bool IsPersonalInfoSpecified()
        {
            if (!PersonalInfo.IsSufficientInfo || PersonalInfo == null)
            {
                ShowPersonalInfoInlineMessage(Strings.OrderCheckout_Not_Filled_Personal_Info_Message, InlineMessageType.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Guest cards are always entered details, never saved accounts. A credit card alone is
        /// used when no gift card is selected. Otherwise the gift card is used alone when it covers
        /// the total or no credit card is chosen. In every other case the total is split between
        /// the two cards.
        /// </summary>
        private async Task<SubmitOrderResult> SubmitOrderForGuestAsync()
        {
            PaymentInfo paymentInfo;
            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard == null)
            {
                CardInfo creditCardInfo = CreditCardsContainerViewModel.SelectedCreditCard.CardInfo;

                paymentInfo = PaymentInfo.CreateForGuestWithCreditCard(Order.Id, creditCardInfo.FullName, creditCardInfo.CardNumber, creditCardInfo.SecurityCode,
                                                                       creditCardInfo.ExpirationYear, creditCardInfo.ExpirationMonth, creditCardInfo.Zip,
                                                                       PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber);
            }
            else
            {
                var giftCardBalance = GiftCardsContainerViewModel.SelectedGiftCard.Balance;
                var giftCardInfo = GiftCardsContainerViewModel.SelectedGiftCard.CardInfo;

                if (OrderInfo.Order.Total <= giftCardBalance || CreditCardsContainerViewModel.SelectedCreditCard == null)
                {
                   paymentInfo = PaymentInfo.CreateForGuestWithGiftCard(Order.Id, GiftCardsContainerViewModel.BillingScheme.Id,
                    giftCardInfo.CardNumber, giftCardInfo.PinCode, PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email,
                    PersonalInfo.PhoneNumber);
                }
                else
                {
                    var creditCardInfo = CreditCardsContainerViewModel.SelectedCreditCard.CardInfo;

                    // The gift card pays its whole balance and the credit card the rest, and the
                    // tip is charged to the gift card first. With a total of 50, a balance of 30
                    // and a tip of 8, the gift card gets 30 with tip 8 and the credit card 20 with
                    // tip 0. With a tip of 40 the gift card tip is 30 and the card tip 10. A null
                    // balance counts as 0.
                    var giftCardNewBalance = (decimal) giftCardBalance.GetValueOrDefault();
                    var creditCardAmount = (decimal) OrderInfo.Order.Total - giftCardNewBalance;
                    var giftCardTipAmount = (decimal) OrderInfo.Order.Tip <= giftCardNewBalance ? (decimal) OrderInfo.Order.Tip : giftCardNewBalance;
                    var creditCardTipAmount = (decimal) OrderInfo.Order.Tip - giftCardTipAmount;

                    var giftCardAccount = BillingAccountDataModel.CreateForNewGiftCard(
                        GiftCardsContainerViewModel.BillingScheme.Id, giftCardInfo.CardNumber, giftCardInfo.PinCode,
                        giftCardInfo.ShouldSaveCard, giftCardNewBalance, giftCardTipAmount);

                    var creditCardAccount = BillingAccountDataModel.CreateForNewCreditCard(
                        creditCardInfo.CardNumber, creditCardInfo.SecurityCode, creditCardInfo.ExpirationYear,
                        creditCardInfo.ExpirationMonth, creditCardInfo.Zip, creditCardInfo.ShouldSaveCard,
                        creditCardAmount, creditCardTipAmount);

                    // The gift card account comes first in the array, and split payments go
                    // through the multiple-payments submit call.
                    BillingAccountDataModel[] accounts = {giftCardAccount, creditCardAccount};
                    paymentInfo = PaymentInfo.CreateForGuestWithMultiplePayments(Order.Id, PersonalInfo.FirstName,
                        PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber, accounts);

                    return await _orderService.SubmitOrderWithMultiplePaymentsAsync(paymentInfo);
                }
            }

            return await _orderService.SubmitOrderAsync(paymentInfo);
        }

        /// <summary>
        /// Follows the same selection rules as the guest path, but each card may be a saved
        /// account, sent by billing account id, or a new card, sent with its details and save flag.
        /// Every payment carries the user id plus the external provider name and token from the
        /// session. Without a session these are an empty id and null values.
        /// </summary>
        private async Task<SubmitOrderResult> SubmitOrderForUserAsync()
        {
            var userId = SessionInfo?.UserInfo?.Id.ToString() ?? string.Empty;
            string paymentProvider = null;
            PaymentInfo paymentInfo;
            string accessToken = null;

            if (SessionInfo != null)
            {
                paymentProvider = await SessionInfo.GetInformationByKeyAsync(PaymentProviderKey);
                accessToken = await SessionInfo.GetInformationByKeyAsync(PaymentProviderTokenKey);
            }

            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard == null)
            {
                if (CreditCardsContainerViewModel.SelectedCreditCard.IsNewCard)
                {
                    CardInfo creditCardInfo = CreditCardsContainerViewModel.SelectedCreditCard.CardInfo;

                    paymentInfo = PaymentInfo.CreateForUserWithCreditCard(Order.Id, creditCardInfo.FullName, creditCardInfo.CardNumber, creditCardInfo.SecurityCode,
                        creditCardInfo.ExpirationYear, creditCardInfo.ExpirationMonth, creditCardInfo.Zip, userId,
                        paymentProvider, accessToken, creditCardInfo.ShouldSaveCard,
                        PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber);
                }
                else
                {
                    paymentInfo = PaymentInfo.CreateForUserWithSavedPayment(Order.Id, userId, CreditCardsContainerViewModel.SelectedCreditCard.BillingAccount.Id,
                        paymentProvider, accessToken, PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber);
                }
            }
            else
            {
                var giftCardBalance = GiftCardsContainerViewModel.SelectedGiftCard.Balance;

                if (OrderInfo.Order.Total <= giftCardBalance || CreditCardsContainerViewModel.SelectedCreditCard == null)
                {
                    if (GiftCardsContainerViewModel.SelectedGiftCard.IsNewCard)
                    {
                        GiftCardInfo giftCardInfo = GiftCardsContainerViewModel.SelectedGiftCard.CardInfo;

                        paymentInfo = PaymentInfo.CreateForUserWithGiftCard(Order.Id, GiftCardsContainerViewModel.BillingScheme.Id,
                            giftCardInfo.CardNumber, giftCardInfo.PinCode, userId, paymentProvider, accessToken, giftCardInfo.ShouldSaveCard,
                            PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber);
                    }
                    else
                    {
                        paymentInfo = PaymentInfo.CreateForUserWithSavedPayment(Order.Id, userId, GiftCardsContainerViewModel.SelectedGiftCard.BillingAccount.Id,
                            paymentProvider, accessToken, PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber);
                    }
                }
                else
                {
                    // Split as in the guest path: the gift account is charged its full balance and
                    // as much of the tip as fits, and the credit card covers the remaining total
                    // and tip; a null balance counts as 0.
                    var balance = (decimal) (GiftCardsContainerViewModel.SelectedGiftCard.Balance ?? 0);
                    var creditCardAmount = (decimal) OrderInfo.Order.Total - balance;
                    var giftCardTipAmount = (decimal) OrderInfo.Order.Tip <= balance ? (decimal) OrderInfo.Order.Tip : balance;
                    var creditCardTipAmount = (decimal) OrderInfo.Order.Tip - giftCardTipAmount;

                    BillingAccountDataModel giftCardAccount;
                    BillingAccountDataModel creditCardAccount;

                    if (GiftCardsContainerViewModel.SelectedGiftCard.IsNewCard)
                    {
                        GiftCardInfo giftCardInfo = GiftCardsContainerViewModel.SelectedGiftCard.CardInfo;

                        giftCardAccount = BillingAccountDataModel.CreateForNewGiftCard(
                            GiftCardsContainerViewModel.BillingScheme.Id, giftCardInfo.CardNumber, giftCardInfo.PinCode,
                            giftCardInfo.ShouldSaveCard, balance, giftCardTipAmount);
                    }
                    else
                    {
                        giftCardAccount = BillingAccountDataModel.CreateForSavedPayment(
                            GiftCardsContainerViewModel.SelectedGiftCard.BillingAccount.Id, balance, giftCardTipAmount);
                    }

                    if (CreditCardsContainerViewModel.SelectedCreditCard.IsNewCard)
                    {
                        CardInfo creditCardInfo = CreditCardsContainerViewModel.SelectedCreditCard.CardInfo;
                        creditCardAccount = BillingAccountDataModel.CreateForNewCreditCard(
                            creditCardInfo.CardNumber, creditCardInfo.SecurityCode, creditCardInfo.ExpirationYear,
                            creditCardInfo.ExpirationMonth, creditCardInfo.Zip, creditCardInfo.ShouldSaveCard,
                            creditCardAmount, creditCardTipAmount);
                    }
                    else
                    {
                        creditCardAccount = BillingAccountDataModel.CreateForSavedPayment(
                            CreditCardsContainerViewModel.SelectedCreditCard.BillingAccount.Id, creditCardAmount, creditCardTipAmount);
                    }

                    BillingAccountDataModel[] accounts = {giftCardAccount, creditCardAccount};

                    paymentInfo = PaymentInfo.CreateForUserWithMultiplePayments(Order.Id, userId, paymentProvider, accessToken,
                        PersonalInfo.FirstName, PersonalInfo.LastName, PersonalInfo.Email, PersonalInfo.PhoneNumber,
                        accounts);

                    return await _orderService.SubmitOrderWithMultiplePaymentsAsync(paymentInfo);
                }
            }

            return await _orderService.SubmitOrderAsync(paymentInfo);
        }

        /// <summary>
        /// Delivery instructions are sent before payment so they are on the order when it is
        /// submitted. SessionInfo must already be loaded, which InitializeAsync does.
        /// </summary>
        private async Task<SubmitOrderResult> SubmitOrderAsync()
        {
            await SubmitDeliverInstructionsIfNeeded();

            if (SessionInfo.IsGuest)
            {
                return await SubmitOrderForGuestAsync();
            }

            return await SubmitOrderForUserAsync();
        }

        /// <summary>
        /// Returns a completed task for every handoff mode except Dispatch, so pickup orders make
        /// no instructions call.
        /// </summary>
        private Task SubmitDeliverInstructionsIfNeeded()
        {
            return HandoffMode != HandoffMode.Dispatch
                ? Task.CompletedTask
                : _orderService.SetDeliveryInstructionsAsync(SpecialDeliveryInstructions);
        }

        /// <summary>
        /// Combines the payment response, the restaurant info from the submit result and the
        /// still-held order, cards and time into the parameters for the confirmation screen.
        /// </summary>
        private void NavigateToOrderConfirmation(SubmitOrderResult result)
        {
            var submitResponse = result.PaymentResponse;
            var shortInfo = result.RestaurantInfo;

            // Uses the parsed advance time when there is one. Otherwise it uses the location's
            // local time plus the lead interval from TimeInfo, and null when neither exists.
            var preparationTime = OrderDateTime ?? TimeInfo?.LocationLocalTime.Add(TimeInfo.LeadInterval);
            // The loyalty section is supported only when loyalty is available and the points
            // estimate is positive; a missing estimate compares as false.
            var navigationParameters = new OrderConfirmationViewModelParameters
            {
                OrderNumber = submitResponse.OloId,
                StoreId = $"{submitResponse.VendorId}",
                StoreName = shortInfo?.ShortInfo ?? string.Empty,
                LocationId = Order.RestaurantId,
                PhoneNumber = shortInfo?.Phone ?? string.Empty,
                PointsEarned = result.LoyaltyInfo?.EstimatedLoyaltyPointsEarned ?? 0,
                IsLoyaltyProgramSupported = result.LoyaltyInfo?.IsLoyaltyAvailable == true && result.LoyaltyInfo?.EstimatedLoyaltyPointsEarned > 0,
                ReceiptItems = submitResponse.Products.Select(p => new ReceiptItem
                {
                    Name = p.Name,
                    Price = p.TotalCost
                }).ToList(),
                Tax = submitResponse.SalesTax,
                ServiceFees = submitResponse.TotalFees,
                Discount = submitResponse.Discount,
                IsRewardApplied = Order.AppliedRewards.Any(),
                IsPromoCodeApplied = !string.IsNullOrWhiteSpace(Order.PromoCode),
                TotalPrice = submitResponse.Total,
                OrderCompletedTime = OrderCompletedTime,
                IsLocationFavorite = _isLocationFavorite,
                IsGuest = IsGuest,
                Subtotal = submitResponse.Subtotal,
                CustomerHandoffCharge = submitResponse.CustomerHandoffCharge,
                CreditCardNumber = CreditCardsContainerViewModel.SelectedCreditCard?.CardNumber,
                GiftCardNumber = GiftCardsContainerViewModel.SelectedGiftCard?.CardNumber,
                IsPickup = _orderOptionsService?.OrderOptions?.HandoffMode != HandoffMode.Dispatch,
                UserAddress = Order?.DeliveryAddress,
                IsTipAllowed = Order.AllowsTip,
                Tip = Order.Tip,
                OrderTime = preparationTime.AsTimeString(),
                OrderDate = preparationTime.AsDateAndWeekString(),
                IsAsap = Order?.CurrentPickupMode == TimeMode.Asap,
                Fees = Order.Fees.ToList()
            };

            // Store coordinates are filled only when the submit result carried restaurant info;
            // otherwise the latitude and longitude keep their defaults.
            if (shortInfo != null)
            {
                navigationParameters.StoreLatitude = shortInfo.Coordinates.Latitude;
                navigationParameters.StoreLongitude = shortInfo.Coordinates.Longitude;
            }


            _navigationService.NavigateToOrderConfirmation(this, navigationParameters);
        }

        /// <summary>
        /// Needs the loaded order id and the gift card billing scheme, which
        /// RefreshBillingSchemesAndAccountsAsync sets.
        /// </summary>
        private void NavigateToAddGiftCard()
        {
            var navigationParameters = new AddGiftCardParameters(OrderInfo.Order.Id,
                GiftCardsContainerViewModel.BillingScheme.Id, IsGuest);

            _navigationService.NavigateToAddGiftCard(this, navigationParameters);
        }

        private void NavigateToAddCreditCard()
        {
            Analytics.Current.TrackPaymentMode("credit_card");

            var navigationParameters = new AddCreditCardParameters(IsGuest);

            _navigationService.NavigateToAddCreditCard(this, navigationParameters);
        }

        /// <summary>
        /// Closes checkout with Canceled, but only when no submit is in progress. The automatic
        /// back navigations in this class go through here, except the one after the selection-error
        /// dialog.
        /// </summary>
        private void NavigateBack()
        {
            if (!IsSubmittingOrder)
            {
                var result = new OrderCheckoutResult();
                SetResult(ResultCode.Canceled, result);
            }
        }

        /// <summary>
        /// Opens the personal info screen pre-filled with the current details; the entered values
        /// come back through HandleResult.
        /// </summary>
        private void NavigateToPersonalInfoFillUp()
        {
            Analytics.Current.TrackAddPersonalInfo();

            var navigationParameters = new OrderGuestPersonalInfoViewModelParameters()
            {
                FirstName = PersonalInfo?.FirstName,
                LastName = PersonalInfo?.LastName,
                PhoneNumber = PersonalInfo?.PhoneNumber,
                Email = PersonalInfo?.Email
            };

            _navigationService.NavigateToOrderGuestPersonalInfo(this, navigationParameters);
        }

        /// <summary>
        /// Sends the reward-applied engagement event with the reward name stored under the
        /// rewardName key.
        /// </summary>
        internal void EngageBritefenEvent(string rewardName)
        {
            var customData = new Dictionary<string, object>();
            customData.Add("rewardName", rewardName);
            _britefenService.Engage("rewardApplied", customData);
        }

        private async Task HandleRewardErrorAsync(OperationError<ValidationException> error)
        {
            if (ResponseErrorCode.RewardError.IsError(error.Exception.ErrorCode))
            {
                var result = await _userInteractionService.ShowTwoOptionsFlyoutAsync(Strings.OrderCheckout_ApplyRewardError_Title,
                    Strings.OrderCheckout_ApplyRewardError_Message,
                    Strings.OrderCheckout_ApplyRewardError_EditOrder,
                    Strings.OrderCheckout_ApplyRewardError_DontUseReward);

                if (result == ApplyRewardErrorEditOrderOptionIndex)
                {
                    NavigateBack();
                }
            }
            else
            {
                error.Handled = false;
            }
        }

        /// <summary>
        /// Toggles between states. An applied promo code is removed. With no code, a selected
        /// reward or offer first triggers a replacement dialog. Otherwise the promo code entry is
        /// requested.
        /// </summary>
        private async Task ProcessPromoCodeActionAsync()
        {
            if (!string.IsNullOrWhiteSpace(PromoCode))
            {
                await _operationFactory.Create(this)
                                       .WithLoadingNotification()
                                       .WithExpressionAsync(_ => _orderService.RemovePromoCodeAsync())
                                       .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                                       .OnSuccess((checkoutOrderModel => UpdateData(checkoutOrderModel)))
                                       .ExecuteAsync();
            }
            else
            {
                if (RewardsAndOffersViewModel.IsRewardOrOfferSelected)
                {
                    ShowLoyaltyPromocodeReplacementDialog();
                }
                else
                {
                    Analytics.Current.TrackPromoCode();
                    AddPromoCodeInteraction.RaiseRequested();
                }
            }
        }

        /// <summary>
        /// Uses reward wording when a reward is selected and offer wording otherwise. Decline is
        /// the first option and accept the second, and the answer comes back through
        /// RewardOrOfferToPromocodeReplacementCommand.
        /// </summary>
        private void ShowLoyaltyPromocodeReplacementDialog()
        {
            RequestCheckoutReplacementDialogInteraction promocodeReplacementDialog;
            if (RewardsAndOffersViewModel.SelectedReward != null)
            {
                promocodeReplacementDialog = new RequestCheckoutReplacementDialogInteraction(
                    Strings.Order_Checkout_Reward_Promo_Replacement_Title,
                    Strings.Order_Checkout_Reward_Promo_Replacement_Description,
                    RewardOrOfferToPromocodeReplacementCommand,
                    Strings.Order_Checkout_Reward_Promo_Replacement_Decline,
                    Strings.Order_Checkout_Reward_Promo_Replacement_Accept);
            }
            else
            {
                promocodeReplacementDialog = new RequestCheckoutReplacementDialogInteraction(
                    Strings.Order_Checkout_Offer_Promo_Replacement_Title,
                    Strings.Order_Checkout_Offer_Promo_Replacement_Description,
                    RewardOrOfferToPromocodeReplacementCommand,
                    Strings.Order_Checkout_Offer_Promo_Replacement_Decline,
                    Strings.Order_Checkout_Offer_Promo_Replacement_Accept);
            }

            PromocodeRewardsAndOffersReplacementDialogInteraction.RaiseRequested(promocodeReplacementDialog);
        }

        /// <summary>
        /// Returns a ValidationResult that is valid only when no handler set an error text or
        /// cleared isSuccess. Blank input fails at once with the add-promo error text, without a
        /// server call. A promo code exception supplies its own message and a cart exception a
        /// generic cannot-apply text. The Exception handler sets both Handled and isSuccess to
        /// false through the chained assignment.
        /// </summary>
        public async Task<ValidationResult> ApplyPromoCodeAsync(string promoCode)
        {
            var error = default(string);
            var isSuccess = true;

            if (string.IsNullOrWhiteSpace(promoCode))
            {
                isSuccess = false;
                error = Strings.Order_Checkout_Add_Promo_Code_Error_Text;
            }
            else
            {
                await _operationFactory.Create(this).WithExpressionAsync(cta => _orderService.ApplyPromoCodeAsync(promoCode))
                                       .OnSuccess(OnPromoSuccess)
                                       .OnError<InvalidOrderTimeException>(
                                           timeError => OnInvalidOrderTimeErrorAsync(timeError, CancellationToken.None).FireAndForget())
                                       .OnError<PromoCodeException>(ex => error = ex.Exception.Message)
                                       .OnError<CartException>(ex => { error = Strings.Promo_Code_Cannot_Be_Applied_Exception; })
                                       .OnError<Exception>(ex => { ex.Handled = isSuccess = false; })
                                       .ExecuteAsync();
            }

            // Success is tracked with the same condition that builds the result.
            Analytics.Current.TrackPromoCode(isSuccess && string.IsNullOrEmpty(error));

            return new ValidationResult(isSuccess && string.IsNullOrEmpty(error), error);
        }

        /// <summary>
        /// Tracks the applied code from the returned order, sends the promo engagement event, and
        /// then refreshes the screen with that order.
        /// </summary>
        private void OnPromoSuccess(CheckoutOrderModel checkoutOrderModel)
        {
            Analytics.Current.TrackPromoCodeApply(checkoutOrderModel.Order?.PromoCode);
            _britefenService.Engage("promoApplied");
            UpdateData(checkoutOrderModel);
        }

        /// <summary>
        /// After any selection change the payments message is cleared. An info message is shown
        /// when both a credit card and a gift card are selected, because submit then takes the gift
        /// card first and the credit card for any remainder.
        /// </summary>
        private void SelectCreditCard(CreditCardItemViewModel creditCard)
        {
            CreditCardsContainerViewModel.SelectCreditCard(creditCard);

            HideInlinePaymentsMessage();
            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard != null)
            {
                ShowPaymentsInlineMessage(Strings.OrderCheckout_First_Payment_Method_Message, InlineMessageType.Info);
            }
        }

        private void SelectGiftCard(GiftCardItemViewModel giftCard)
        {
            GiftCardsContainerViewModel.SelectGiftCard(giftCard);

            HideInlinePaymentsMessage();
            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard != null)
            {
                ShowPaymentsInlineMessage(Strings.OrderCheckout_First_Payment_Method_Message, InlineMessageType.Info);
            }
        }

        private void ShowPaymentsInlineMessage(string message, InlineMessageType messageType)
        {
            PaymentsMessage = new InlineMessageViewModel(message, messageType);
        }

        private void ShowPersonalInfoInlineMessage(string message, InlineMessageType messageType)
        {
            PersonalInfoMessage = new InlineMessageViewModel(message, messageType);
        }

        private void HideInlinePaymentsMessage()
        {
            PaymentsMessage = null;
        }

        private void HidePersonalInfoMessage()
        {
            PersonalInfoMessage = null;
        }

        /// <summary>
        /// Only an Ok result from the personal info screen is used, and it replaces PersonalInfo as
        /// a whole. The inline error is hidden only when the new details are sufficient.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (result is PersonalInfoResult personalInfoResult && resultCode == ResultCode.Ok)
            {
                PersonalInfo = new PersonalInfo
                {
                    FirstName = personalInfoResult.FirstName,
                    LastName = personalInfoResult.LastName,
                    Email = personalInfoResult.Email,
                    PhoneNumber = personalInfoResult.PhoneNumber
                };

                if (PersonalInfo.IsSufficientInfo)
                {
                    HidePersonalInfoMessage();
                }
            }
        }

        /// <summary>
        /// Adds an entered card through the container and then applies the same message rules as
        /// selecting a card.
        /// </summary>
        public void AddCreditCard(CardInfo creditCardInfo)
        {
            CreditCardsContainerViewModel.AddCreditCard(creditCardInfo);

            HideInlinePaymentsMessage();
            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard != null)
            {
                ShowPaymentsInlineMessage(Strings.OrderCheckout_First_Payment_Method_Message, InlineMessageType.Info);
            }
        }

        /// <summary>
        /// Tracks the gift card payment mode, adds the entered card, and applies the same message
        /// rules as selecting a card.
        /// </summary>
        public void AddGiftCard(GiftCardInfo giftCardInfo)
        {
            Analytics.Current.TrackPaymentMode("gift_card");

            GiftCardsContainerViewModel.AddGiftCard(giftCardInfo);

            HideInlinePaymentsMessage();
            if (CreditCardsContainerViewModel.SelectedCreditCard != null &&
                GiftCardsContainerViewModel.SelectedGiftCard != null)
            {
                ShowPaymentsInlineMessage(Strings.OrderCheckout_First_Payment_Method_Message, InlineMessageType.Info);
            }
        }

        /// <summary>
        /// Interlocked.Exchange installs the new source before the old one is cancelled, so
        /// refreshes started afterwards get an uncancelled token. The old source is disposed when
        /// the using block ends.
        /// </summary>
        public void CancelAutomaticNavigation()
        {
            var newCancellationTokenSource = new CancellationTokenSource();
            using (var oldCancellationTokenSource = Interlocked.Exchange(ref _navigateBackCancellationTokenSource, newCancellationTokenSource))
            {
                oldCancellationTokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Shows the fee breakdown of the current order; an order must already be loaded.
        /// </summary>
        private void NavigateToFeeDetails()
        {
            var navigationParameters = new FeeDetailsParameters(Order.GetFees());

            _navigationService.NavigateToFeeDetails(this, navigationParameters);
        }

        /// <summary>
        /// Each exit that carries a result code navigates back with that result for the calling
        /// screen.
        /// </summary>
        public void SetResult(ResultCode resultCode, OrderCheckoutResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// Reports whether the configured environment is production.
        /// </summary>
        public bool IsProduction()
        {
            return _environmentConfig.CurrentEnvironment == CurrentEnvironment.Prod;
        }

        /// <summary>
        /// Only the reward error code shows a dialog, and other codes are ignored. The id is looked
        /// up among the loaded rewards to choose reward or offer wording.
        /// </summary>
        internal void OnRewardOrOfferSelectionError(string errorCode, string id)
        {
            if (errorCode == ResponseErrorCode.RewardError.Code)
            {
                var isSelectedReward = IsRewardHasBeenSelected(id);
                ShowRewardOrOfferSelectionErrorDialog(isSelectedReward);
            }
        }

        private bool IsRewardHasBeenSelected(string id)
        {
            return RewardsAndOffersViewModel?.Rewards?.Any(x => x.Id == id) == true;
        }

        /// <summary>
        /// Here the accept text is the first option and decline the second, the reverse of the
        /// replacement dialogs. OnRewardOrOfferSelectionErrorDialogResult navigates back on the
        /// first option.
        /// </summary>
        private void ShowRewardOrOfferSelectionErrorDialog(bool isReward)
        {
            RequestCheckoutReplacementDialogInteraction promocodeReplacementDialog;
            if (isReward)
            {
                promocodeReplacementDialog = new RequestCheckoutReplacementDialogInteraction(
                    Strings.Order_Checkout_Reward_Selection_Error_Title,
                    Strings.Order_Checkout_Reward_Selection_Error_Description,
                    RewardOrOfferSelectionErrorCommand,
                    Strings.Order_Checkout_Reward_Selection_Error_Accept,
                    Strings.Order_Checkout_Reward_Selection_Error_Decline
                    );
            }
            else
            {
                promocodeReplacementDialog = new RequestCheckoutReplacementDialogInteraction(
                    Strings.Order_Checkout_Offer_Selection_Error_Title,
                    Strings.Order_Checkout_Offer_Selection_Error_Description,
                    RewardOrOfferSelectionErrorCommand,
                    Strings.Order_Checkout_Offer_Selection_Error_Accept,
                    Strings.Order_Checkout_Offer_Selection_Error_Decline
                );
            }

            PromocodeRewardsAndOffersReplacementDialogInteraction.RaiseRequested(promocodeReplacementDialog);
        }

        /// <summary>
        /// The second option accepts replacing the promo code with the reward or offer given in
        /// args.Parameter. The code is removed first and the order returned by that call kept, so
        /// if applying the reward fails the screen still shows the order without the code. A
        /// validation error opens the selection error dialog and is marked handled. The operation
        /// is started without being awaited.
        /// </summary>
        private void OnPromocodeToRewardOrOfferReplacementDialogResult(CheckoutReplacementDialogInteractionResult args)
        {
            if (args.ResultType == CheckoutReplacementDialogInteractionResultType.SecondOption)
            {
                CheckoutOrderModel tempOrder = null;

                _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(async _ =>
                    {
                        tempOrder = await _orderService.RemovePromoCodeAsync();

                        return await _orderService.ApplyRewardOrOfferAsync(args.Parameter, Order.Id);
                    })
                    .OnSuccess(order =>
                    {
                        UpdateData(order);
                        RewardsAndOffersViewModel.OnSelectionApplied(args.Parameter);
                        var rewardName = order?.Order?.AppliedRewards?.FirstOrDefault()?.Name;
                        if(!string.IsNullOrWhiteSpace(rewardName))
                        {
                            EngageBritefenEvent(rewardName);
                        }
                    })
                    .OnError<Exception>(error =>
                    {
                        if (tempOrder != null)
                        {
                            UpdateData(tempOrder);
                        }

                        if (error.Exception is ValidationException validationException)
                        {
                            OnRewardOrOfferSelectionError(validationException.ErrorCode, args.Parameter);
                            error.Handled = true;
                        }
                    })
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// The second option accepts dropping the applied reward or offer: it is removed on the
        /// server, the selection is cleared, and promo code entry is requested.
        /// </summary>
        private void OnRewardOrOfferToPromocodeReplacementDialogResult(CheckoutReplacementDialogInteractionResult args)
        {
            if (args.ResultType == CheckoutReplacementDialogInteractionResultType.SecondOption)
            {
                _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(async _ =>
                    {
                        return await _orderService.RemoveRewardAsync();
                    })
                    .OnSuccess(order =>
                    {
                        UpdateData(order);
                        RewardsAndOffersViewModel.OnSelectionRemoved();
                        AddPromoCodeInteraction.RaiseRequested();
                    })
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// The first option navigates back directly through the navigation service, without a
        /// result and without checking IsSubmittingOrder.
        /// </summary>
        private void OnRewardOrOfferSelectionErrorDialogResult(CheckoutReplacementDialogInteractionResult result)
        {
            if (result.ResultType == CheckoutReplacementDialogInteractionResultType.FirstOption)
            {
                _navigationService.NavigateBack(this);
            }
        }

        /// <summary>
        /// A null estimate leaves the guest loyalty section uninitialized.
        /// </summary>
        private void OnEstimateLoyaltyPoints(double? points)
        {
            if (points != null)
            {
                LoyaltyGuestViewModel.Initialize(points.Value);
            }
        }
    }
}
