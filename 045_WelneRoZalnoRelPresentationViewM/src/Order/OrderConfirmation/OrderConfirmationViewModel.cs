/*
 * Backs the order confirmation screen. InitializeAsync copies an
 * OrderConfirmationViewModelParameters into bindable properties, builds the receipt and price
 * child view models, and opens the customer satisfaction survey unless the instance is recreated.
 * Each private setter ignores unchanged values and notifies the derived texts and commands that
 * read it, so labels, accessibility descriptions and command availability update together.
 * Commands send user actions to async methods, most of which run through the operation factory for
 * loading state and error dialogs: leaving the screen, clearing the session, map directions,
 * calling the store, marking a favorite and opening fee details.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Ordering.FeeDetails;
using WelneRo.Framework.Ordering.Navigation;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Authentication;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Application.UserInteraction;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Infrastructure.PlatformInteractions;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.Shared.FeeDetails;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites;
using WelneRo.ZalnoRel.Presentation.ViewModels.Favorites.Items;
using WelneRo.ZalnoRel.Presentation.ViewModels.Main;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderConfirmation
{
    /// <summary>
    /// View model for order confirmation.
    /// </summary>
    public class OrderConfirmationViewModel : LifecycleViewModel<OrderConfirmationViewModelParameters>, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Passed to StringFormatter.HideAllButLastDigits as the count for both
        /// SecuredCreditCardNumber and SecuredGiftCardNumber, so both masked numbers use the same
        /// setting.
        /// </summary>
        private const int LastUnsecuredCardDigitsCount = 4;
        /// <summary>
        /// Replacement text given to the same formatter call for both card numbers.
        /// </summary>
        private const string SecuredCharactersReplacement = "X";

        private readonly INavigationService _navigationService;
        private readonly IPlatformInteractions _platformInteractions;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private readonly IOrderingNavigationService _orderingNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IAuthenticationService _authenticationService;
        private readonly ILogger _logger;
        /// <summary>
        /// Numeric location id taken from the parameters and never exposed as a property. It drives
        /// the favorite service calls, and its string form is the identifier in every store-action
        /// analytics event.
        /// </summary>
        private long _locationId;

        /// <summary>
        /// Service fee total saved at initialization. NavigateToFeeDetails uses it, or 0 when it is
        /// null, only if no itemized fees were supplied.
        /// </summary>
        private double? _serviceFees;
        /// <summary>
        /// Itemized fees saved at initialization and read only when the fee details command runs.
        /// </summary>
        private IReadOnlyCollection<FeeItem> _fees;

        private string _orderNumber;
        private string _location;
        private bool _isFavoriteLocation;
        private bool _isFavoriteEnabled;
        private bool _isGuest;
        private string _dispatchTime;
        private string _phoneNumber;
        private double? _storeLatitude;
        private double? _storeLongitude;
        private string _storeId;
        private string _giftCardNumber;
        private string _creditCardNumber;
        private string _orderTime;
        private string _orderDate;
        private string _creditCardType;
        private string _giftCardType;
        private int _pointsEarned;
        private ObservableCollection<ReceiptItemViewModel> _receiptItems;
        private OrderPriceViewModel _orderPrice;
        private bool _isLoyaltyProgramAvailable;
        private bool _isPickup;
        private bool _isAsap;
        private string _deliveryTo;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrderConfirmationViewModel"/> class.
        /// </summary>
        public OrderConfirmationViewModel(
            INavigationService navigationService,
            ILoggerFactory loggerFactory,
            IPlatformInteractions platformInteractions,
            IUserInteractionService userInteractionService,
            IFavoriteLocationService favoriteLocationService,
            IInAppNotificationService inAppNotificationService,
            IAuthenticationService authenticationService,
            IOperationFactory operationFactory,
            IUserService userService,
            IOrderingNavigationService orderingNavigationService)
        {
            // Services are stored as given. Only the logger is created here, from the factory,
            // under this class's category.
            _navigationService = navigationService;
            _platformInteractions = platformInteractions;
            _operationFactory = operationFactory;
            _userService = userService;
            _orderingNavigationService = orderingNavigationService;
            _userInteractionService = userInteractionService;
            _favoriteLocationService = favoriteLocationService;
            _inAppNotificationService = inAppNotificationService;
            _authenticationService = authenticationService;
            _logger = loggerFactory.CreateLogger<OrderConfirmationViewModel>();
        }

        /// <summary>
        /// Created once per instance and exposed through the IViewModelWithLoadingStatus contract.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Gets the order number.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return _orderNumber;
            }

            // Every setter in this class is private. Values come from InitializeAsync, and
            // IsFavoriteLocation is also set by the favorite toggle.
            private set
            {
                // Ordinal comparison treats two nulls as equal, so assigning the same number or
                // null twice raises no notification.
                if (string.Equals(_orderNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderNumber = value;
                // OrderNumberText is computed from this value and has no setter of its own, so it
                // must be notified here.
                RaisePropertyChanged(nameof(OrderNumberText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the order number text.
        /// </summary>
        public string OrderNumberText
        {
            // Recomputed on each read. string.Format writes a null OrderNumber as an empty slot,
            // so the text is still produced before initialization.
            get { return string.Format(Strings.Order_Confirmation_Order_Number_Text, OrderNumber); }
        }

        /// <summary>
        /// Gets the store location instructions.
        /// </summary>
        public string Location
        {
            get
            {
                return _location;
            }

            private set
            {
                if (string.Equals(_location, value, StringComparison.Ordinal))
                {
                    return;
                }

                _location = value;
                // All four accessibility descriptions put Location into a format string, so each
                // one is re-raised whenever the store name changes.
                RaisePropertyChanged(nameof(LocationContainerDescription));
                RaisePropertyChanged(nameof(LocationFavoriteButtonDescription));
                RaisePropertyChanged(nameof(PhoneLocationDescription));
                RaisePropertyChanged(nameof(LocationOnMapDescription));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the state of the location.
        /// </summary>
        public bool IsFavoriteLocation
        {
            get
            {
                return _isFavoriteLocation;
            }

            private set
            {
                if (_isFavoriteLocation == value)
                {
                    return;
                }

                _isFavoriteLocation = value;
                // The favorite button description switches between add and remove wording on this
                // flag, so it changes with it.
                RaisePropertyChanged(nameof(LocationFavoriteButtonDescription));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the favorite button state.
        /// </summary>
        public bool IsFavoriteEnabled
        {
            get { return _isFavoriteEnabled; }

            private set
            {
                if (_isFavoriteEnabled == value)
                {
                    return;
                }

                _isFavoriteEnabled = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether is it a guest or not.
        /// </summary>
        public bool IsGuest
        {
            get
            {
                return _isGuest;
            }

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

        /// <summary>
        /// Gets the dispatch time text.
        /// </summary>
        public string DispatchTime
        {
            get
            {
                return _dispatchTime;
            }

            private set
            {
                if (string.Equals(_dispatchTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _dispatchTime = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the store's phone number.
        /// </summary>
        public string PhoneNumber
        {
            get { return _phoneNumber; }

            private set
            {
                if (string.Equals(_phoneNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _phoneNumber = value;
                // Raising PhoneCommand lets a bound view re-read the command and re-check
                // CanCallStore, which depends on this number being non-blank.
                RaisePropertyChanged(nameof(PhoneCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the latitude of the store.
        /// </summary>
        public double? StoreLatitude
        {
            get
            {
                return _storeLatitude;
            }

            private set
            {
                // The static object.Equals treats two null coordinates as equal and compares
                // present values by value, so only a real change notifies.
                if (Equals(StoreLatitude, value))
                {
                    return;
                }

                _storeLatitude = value;
                // CanNavigateToStore needs both coordinates, so a change to either one re-raises
                // NavigateCommand.
                RaisePropertyChanged(nameof(NavigateCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the longitude of the store.
        /// </summary>
        public double? StoreLongitude
        {
            get
            {
                return _storeLongitude;
            }

            private set
            {
                if (Equals(StoreLongitude, value))
                {
                    return;
                }

                _storeLongitude = value;
                RaisePropertyChanged(nameof(NavigateCommand));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the identifier of the store.
        /// </summary>
        public string StoreId
        {
            get
            {
                return _storeId;
            }

            private set
            {
                if (string.Equals(_storeId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _storeId = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the gift card number.
        /// </summary>
        public string GiftCardNumber
        {
            get { return _giftCardNumber; }

            private set
            {
                if (string.Equals(_giftCardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _giftCardNumber = value;
                // Both the masked number and the combined GiftCard text are computed from this
                // value, so they are notified before the property itself.
                RaisePropertyChanged(nameof(SecuredGiftCardNumber));
                RaisePropertyChanged(nameof(GiftCard));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the credit card number.
        /// </summary>
        public string CreditCardNumber
        {
            get { return _creditCardNumber; }

            private set
            {
                if (string.Equals(_creditCardNumber, value, StringComparison.Ordinal))
                {
                    return;
                }

                _creditCardNumber = value;
                // SecuredCreditCardNumber and CreditCard both read this value, so they are
                // refreshed with it.
                RaisePropertyChanged(nameof(SecuredCreditCardNumber));
                RaisePropertyChanged(nameof(CreditCard));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the order time.
        /// </summary>
        public string OrderTime
        {
            get
            {
                return _orderTime;
            }

            private set
            {
                if (string.Equals(_orderTime, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderTime = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the order date.
        /// </summary>
        public string OrderDate
        {
            get
            {
                return _orderDate;
            }

            private set
            {
                if (string.Equals(_orderDate, value, StringComparison.Ordinal))
                {
                    return;
                }

                _orderDate = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the order description.
        /// </summary>
        public string OrderDescription
        {
            get
            {
                // Two independent choices are combined into one line. IsAsap picks the estimated
                // or scheduled wording, and IsPickup picks the pickup or delivery wording, joined
                // by one space. For example, IsAsap true and IsPickup false gives the estimated
                // text, a space, then the delivery text. Both setters notify this property.
                string time = IsAsap ? Strings.Order_Confirmation_Time_Estimated_Text : Strings.Order_Confirmation_Time_Scheduled_Text;
                string orderType = IsPickup ? Strings.Order_Confirmation_Time_PickUp_Text : Strings.Order_Confirmation_Time_Delivery_Text;
                return $"{time} {orderType}";
            }
        }

        /// <summary>
        /// Gets the confirmation title.
        /// </summary>
        public string ConfirmationTitle
        {
            get
            {
                // Pickup orders get the confirmation title, and delivery orders get the thank-you
                // wording. IsPickup's setter notifies this property.
                return IsPickup
                    ? Strings.Order_Confirmation_Confirmation_Text
                    : Strings.Order_Confirmation_Thank_You_Confirmation_Text;
            }
        }

        /// <summary>
        /// Gets the secured credit card number.
        /// </summary>
        public string SecuredCreditCardNumber
        {
            // Not cached: the masked form is recomputed from CreditCardNumber on every read, and
            // that property's setter notifies it.
            get { return StringFormatter.HideAllButLastDigits(CreditCardNumber, LastUnsecuredCardDigitsCount, SecuredCharactersReplacement); }
        }

        /// <summary>
        /// Gets the secured gift card number.
        /// </summary>
        public string SecuredGiftCardNumber
        {
            // Computed the same way as the credit card form, from GiftCardNumber, whose setter
            // notifies it.
            get { return StringFormatter.HideAllButLastDigits(GiftCardNumber, LastUnsecuredCardDigitsCount, SecuredCharactersReplacement); }
        }

        /// <summary>
        /// Gets the credit card type.
        /// </summary>
        public string CreditCardType
        {
            get
            {
                return _creditCardType;
            }

            private set
            {
                if (string.Equals(_creditCardType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _creditCardType = value;
                RaisePropertyChanged(nameof(CreditCard));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the gift card type.
        /// </summary>
        public string GiftCardType
        {
            get
            {
                return _giftCardType;
            }

            private set
            {
                if (string.Equals(_giftCardType, value, StringComparison.Ordinal))
                {
                    return;
                }

                _giftCardType = value;
                RaisePropertyChanged(nameof(GiftCard));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the amount of loyalty points earned.
        /// </summary>
        public int PointsEarned
        {
            get
            {
                return _pointsEarned;
            }

            private set
            {
                if (_pointsEarned == value)
                {
                    return;
                }

                _pointsEarned = value;
                RaisePropertyChanged(nameof(PointsEarnedText));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the earned points' text.
        /// </summary>
        public string PointsEarnedText
        {
            // Recomputed on each read from the integer points value. The PointsEarned setter
            // notifies it.
            get { return string.Format(Strings.Order_Confirmation_Earned_Points_Text, PointsEarned); }
        }

        /// <summary>
        /// Gets the gift card information text.
        /// </summary>
        public string GiftCard
        {
            // Uses the same format resource as CreditCard, filled with the gift card label and the
            // masked gift card number. GiftCardType and GiftCardNumber both notify it.
            get { return string.Format(Strings.Order_Confirmation_Credit_Card_Text, GiftCardType, SecuredGiftCardNumber); }
        }

        /// <summary>
        /// Gets the credit card information text.
        /// </summary>
        public string CreditCard
        {
            // Combines the resource label set in InitializeAsync with the masked number. Either
            // setter refreshes it.
            get { return string.Format(Strings.Order_Confirmation_Credit_Card_Text, CreditCardType, SecuredCreditCardNumber); }
        }

        /// <summary>
        /// Gets the receive items.
        /// </summary>
        public ObservableCollection<ReceiptItemViewModel> ReceiptItems
        {
            get
            {
                return _receiptItems;
            }

            private set
            {
                // The view is notified only when Equals reports a different collection.
                // InitializeAsync passes a newly built collection on each call.
                if (Equals(ReceiptItems, value))
                {
                    return;
                }

                _receiptItems = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the global order price.
        /// It can be discount or custom provided charges.
        /// </summary>
        public OrderPriceViewModel OrderPrice
        {
            get
            {
                return _orderPrice;
            }

            private set
            {
                // OrderPriceViewModel is replaced, never changed in place, by InitializeAsync.
                // This comparison guards against re-raising for the same reference.
                if (Equals(_orderPrice, value))
                {
                    return;
                }

                _orderPrice = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets a description of a location container.
        /// </summary>
        public string LocationContainerDescription
        {
            get
            {
                // Accessibility text for the pickup location area, with the store name inserted
                // into the format.
                return string.Format(Strings.Accessibility_OrderConfirmation_PickUp_Format_Text, Location);
            }
        }

        /// <summary>
        /// Gets a description of a location favorite button.
        /// </summary>
        public string LocationFavoriteButtonDescription
        {
            get
            {
                // Describes the action the button would offer next: remove wording while the store
                // is a favorite, add wording otherwise.
                return IsFavoriteLocation
                    ? string.Format(Strings.Accessibility_OrderConfirmation_Remove_Favorit_Location_Button_Format_Text, Location)
                    : string.Format(Strings.Accessibility_OrderConfirmation_Add_Favorit_Location_Button_Format_Text, Location);
            }
        }

        /// <summary>
        /// Gets a description of a phone location button.
        /// </summary>
        public string PhoneLocationDescription
        {
            get
            {
                return string.Format(Strings.Accessibility_OrderConfirmation_Phone_Location_Button_Format_Text, Location);
            }
        }

        /// <summary>
        /// Gets a description of a location on map button.
        /// </summary>
        public string LocationOnMapDescription
        {
            get
            {
                return string.Format(Strings.Accessibility_OrderConfirmation_Locate_Button_Format_Text, Location);
            }
        }

        /// <summary>
        /// Gets a value indicating whether loyalty program available in the region.
        /// </summary>
        public bool IsLoyaltyProgramAvailable
        {
            get
            {
                return _isLoyaltyProgramAvailable;
            }

            private set
            {
                if (_isLoyaltyProgramAvailable == value)
                {
                    return;
                }

                _isLoyaltyProgramAvailable = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets a command that navigates back to the screen that matches the user role.
        /// </summary>
        public Command CloseCommand
        {
            // Close and Done share one method, so both buttons record the same analytics events
            // and go to the same destination.
            get { return CommandProvider.GetForAsync(NavigateToProperScreenAsync); }
        }

        /// <summary>
        /// Gets a command that navigates back to the screen that matches the user role.
        /// </summary>
        public Command DoneCommand
        {
            get { return CommandProvider.GetForAsync(NavigateToProperScreenAsync); }
        }

        /// <summary>
        /// Gets a command that navigates back to the welcome page.
        /// </summary>
        public Command NavigateToWelcomeCommand
        {
            // Runs NavigateToWelcomeAsync, which clears the session before leaving.
            get { return CommandProvider.GetForAsync(NavigateToWelcomeAsync); }
        }

        /// <summary>
        /// Gets a command that navigates to the store.
        /// </summary>
        public Command NavigateCommand
        {
            // Availability comes from CanNavigateToStore. A bound view re-reads it when either
            // coordinate setter raises this property.
            get { return CommandProvider.GetForAsync(NavigateToStoreAsync, CanNavigateToStore); }
        }

        /// <summary>
        /// Gets a command that makes a phone call to the store.
        /// </summary>
        public Command PhoneCommand
        {
            // Availability comes from CanCallStore. The PhoneNumber setter raises this property so
            // the state refreshes.
            get { return CommandProvider.GetForAsync(CallStoreAsync, CanCallStore); }
        }

        /// <summary>
        /// Gets a command that toggle a favorite state.
        /// </summary>
        public Command FavoriteCommand
        {
            // Has no can-execute function. Guests are turned away inside ToggleFavoriteStateAsync
            // by checking IsFavoriteEnabled.
            get { return CommandProvider.GetForAsync(ToggleFavoriteStateAsync); }
        }

        /// <summary>
        /// Gets a command to navigate to fee details.
        /// </summary>
        public Command NavigateToFeeDetailsCommand
        {
            // Uses the synchronous Get because NavigateToFeeDetails returns void. InitializeAsync
            // hands this command to OrderPriceViewModel.
            get { return CommandProvider.Get(NavigateToFeeDetails); }
        }

        /// <summary>
        /// Gets a value indicating whether is's a pickup order or a delivery.
        /// </summary>
        public bool IsPickup
        {
            get
            {
                return _isPickup;
            }

            private set
            {
                if (_isPickup == value)
                {
                    return;
                }

                _isPickup = value;
                // ConfirmationTitle and OrderDescription both read IsPickup, so both are refreshed
                // with it.
                RaisePropertyChanged(nameof(OrderDescription));
                RaisePropertyChanged(nameof(ConfirmationTitle));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this is an ASAP order.
        /// </summary>
        public bool IsAsap
        {
            get
            {
                return _isAsap;
            }

            private set
            {
                if (_isAsap == value)
                {
                    return;
                }

                _isAsap = value;
                // Only OrderDescription depends on IsAsap.
                RaisePropertyChanged(nameof(OrderDescription));
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the delivery address title.
        /// This property can be null or empty string.
        /// It depends on the user's preference.
        /// </summary>
        public string DeliveryTo
        {
            get
            {
                return _deliveryTo;
            }

            private set
            {
                if (string.Equals(_deliveryTo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _deliveryTo = value;
                RaisePropertyChanged();
            }
        }

        /// <inheritdoc />
        public override async Task InitializeAsync(OrderConfirmationViewModelParameters parameters, bool recreated)
        {
            // Base initialization runs before any property is assigned from the parameters.
            await base.InitializeAsync(parameters, recreated);

            // Each receipt entry becomes a ReceiptItemViewModel carrying only its name and price.
            // The collection is replaced as a whole, so the view gets one notification instead of
            // one per item.
            ReceiptItems = new ObservableCollection<ReceiptItemViewModel>(parameters.ReceiptItems.Select(i => new ReceiptItemViewModel(i.Name, i.Price)));

            // The price breakdown values and flags from the parameters are passed on unchanged,
            // together with the fee details command, so the price view can open
            // NavigateToFeeDetails.
            OrderPrice = new OrderPriceViewModel(
                parameters.Subtotal,
                parameters.Discount,
                parameters.Tax,
                parameters.TotalPrice,
                parameters.Tip,
                parameters.CustomerHandoffCharge,
                parameters.ServiceFees,
                parameters.IsRewardApplied,
                parameters.IsPromoCodeApplied,
                parameters.IsTipAllowed,
                false,
                true,
                NavigateToFeeDetailsCommand);
            // Stored in fields, not properties, because they are read only when the fee details
            // command executes.
            _fees = parameters.Fees;
            _serviceFees = parameters.ServiceFees;

            OrderNumber = parameters.OrderNumber;
            Location = parameters.StoreName;
            PhoneNumber = parameters.PhoneNumber;
            // The card type labels come from resources, not from the parameters. Setting them
            // notifies CreditCard and GiftCard.
            CreditCardType = Strings.Order_Confirmation_Credit_CardType_Text;
            CreditCardNumber = parameters.CreditCardNumber;
            GiftCardType = Strings.Order_Confirmation_Gift_CardType_Text;
            GiftCardNumber = parameters.GiftCardNumber;
            // An explicit cast narrows the parameter value to the int that PointsEarned and its
            // text use.
            PointsEarned = (int)parameters.PointsEarned;
            StoreLatitude = parameters.StoreLatitude;
            StoreLongitude = parameters.StoreLongitude;
            StoreId = parameters.StoreId;
            // Loyalty content shows only where the program is supported and the user is not a
            // guest. For example, supported true with IsGuest true gives false.
            IsLoyaltyProgramAvailable = parameters.IsLoyaltyProgramSupported && !parameters.IsGuest;
            DispatchTime = parameters.OrderCompletedTime;
            _locationId = parameters.LocationId;
            IsFavoriteLocation = parameters.IsLocationFavorite;
            // Guests cannot change favorites, so the toggle is disabled for them.
            // ToggleFavoriteStateAsync checks this flag again before doing anything.
            IsFavoriteEnabled = !parameters.IsGuest;
            IsGuest = parameters.IsGuest;
            IsPickup = parameters.IsPickup;
            DeliveryTo = parameters.UserAddress;
            OrderTime = parameters.OrderTime;
            OrderDate = parameters.OrderDate;
            IsAsap = parameters.IsAsap;
            // The survey is requested only when recreated is false, so a recreated instance does
            // not open it a second time.
            if (!recreated)
            {
                _orderingNavigationService.NavigateToCustomerSatisfactionSurvey(this);
            }
        }

        /// <summary>
        /// Navigates to the <see cref="WelcomeViewModel"/> or <see cref="FavoritesViewModel"/> depending on the user state and preference.
        /// </summary>
        public async Task NavigateToProperScreenAsync()
        {
            // The event is tagged with the Done button text even when the call comes from
            // CloseCommand.
            Analytics.Current.TrackOrderConfirmationNavigation(Strings.Order_Confirmation_Order_Done_Button);
            // Guest status is asked from the user service at the moment of leaving, not taken from
            // the IsGuest property set during initialization.
            if (await _userService.IsGuestAsync())
            {
                // The screen name is the class name with "ViewModel" removed, giving
                // "OrderConfirmation". It is reported together with the destination tab name.
                Analytics.Current.TrackExitScreen(GetType().Name.Replace("ViewModel", string.Empty), MainItem.Home.ToString());
                // Guests go home. This navigation call is not awaited, while the favorites branch
                // awaits its navigation.
                _navigationService.NavigateToHome();
            }
            else
            {
                Analytics.Current.TrackExitScreen(GetType().Name.Replace("ViewModel", string.Empty), MainItem.Favorites.ToString());
                // Signed-in users land on Favorites with the recent orders source selected.
                await _navigationService.NavigateToFavorites(new FavoritesParameters
                {
                    FavoriteItem = FavoriteItemsSource.RecentOrders,
                });
            }
        }

        private async Task NavigateToWelcomeAsync()
        {
            // The session is cleared under a loading notification. The welcome screen opens only
            // from OnSuccess, so a failed clear leaves the user on this screen.
            await _operationFactory.Create(this)
                 .WithLoadingNotification()
                 .WithExpressionAsync(_ => _authenticationService.ClearSessionAsync())
                 .OnSuccess(_ =>
                 {
                     _navigationService.NavigateToWelcome();
                 })
                 .ExecuteAsync();
        }

        private async Task NavigateToStoreAsync()
        {
            // Repeats the CanNavigateToStore check so the .Value reads below cannot throw. With
            // either coordinate missing, the method does nothing, not even the analytics event.
            if (StoreLongitude.HasValue && StoreLatitude.HasValue)
            {
                Analytics.Current.TrackConfirmationStoreInfoAction(_locationId.ToString(), "directions");
                // Asks the platform to open map directions to the store's coordinates in driving
                // mode, labeled with the store name.
                await _operationFactory.Create(this)
                .WithExpressionAsync(cancellationToken => _platformInteractions.OpenMapNavigationAsync(
                    Location,
                    StoreLatitude.Value,
                    StoreLongitude.Value,
                    NavigationMode.Driving))
                .OnErrorAsync<Exception>(async (ex, token) =>
                {
                    // Any exception from the map request is logged at debug level and reported to
                    // the user through a generic error dialog with an OK action.
                    _logger.LogDebug(ex.Exception, "Filed to initialize the external navigation. Unknown exception.");
                    await _userInteractionService.ShowErrorAsync(
                        Strings.UserError_Dialog_Tile,
                        Strings.Exception_ExternalNavigation_UnknownException,
                        Strings.UserError_Dialog_Action_Ok);
                })
                .ExecuteAsync();
            }
        }

        private bool CanNavigateToStore()
        {
            return StoreLatitude.HasValue && StoreLongitude.HasValue;
        }

        private async Task ToggleFavoriteStateAsync()
        {
            // Guests return here without any message.
            if (!IsFavoriteEnabled)
            {
                return;
            }

            // Only adding a favorite is handled here. For a store that is already a favorite, the
            // else branch pushes a warning notification and leaves the state unchanged.
            if (!IsFavoriteLocation)
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(
                        async token =>
                        {
                            // After saving, the state is read back from the service, so
                            // IsFavoriteLocation reflects what the service reports rather than
                            // assuming the save worked.
                            await _favoriteLocationService.SetFavoriteLocationAsync(_locationId);
                            return await _favoriteLocationService.IsFavoriteLocationAsync(_locationId, token);
                        })
                    .OnSuccess(isFavorite =>
                    {
                        IsFavoriteLocation = isFavorite;
                        // The analytics event is recorded whatever value was read back, but the
                        // success notification is pushed only when it came back true. That push is
                        // not awaited inside the callback.
                        Analytics.Current.TrackConfirmationStoreInfoAction(_locationId.ToString(), "favorite");
                        if (isFavorite)
                        {
                            _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Set, null, InAppNotificationType.Default);
                        }
                    })
                    .ExecuteAsync();
            }
            else
            {
                await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Cannot_Unfavorite, null, InAppNotificationType.Warning);
            }
        }

        private async Task CallStoreAsync()
        {
            // Tracked before the call attempt, so failed attempts are also counted.
            Analytics.Current.TrackConfirmationStoreInfoAction(_locationId.ToString(), "call");
            // Error handlers are registered from the specific ArgumentNullException and
            // NotSupportedException to the catch-all Exception. Each logs at debug level and shows
            // its own message in the error dialog.
            await _operationFactory.Create(this)
            .WithExpressionAsync(cancellationToken => _platformInteractions.MakePhoneCallAsync(PhoneNumber))
            .OnErrorAsync<ArgumentNullException>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Phone number was null or white space.");
                await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_InvalidPhoneNumber, Strings.UserError_Dialog_Action_Ok);
            })
            .OnErrorAsync<NotSupportedException>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Feature is not supported.");
                await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_NotSupported, Strings.UserError_Dialog_Action_Ok);
            })
            .OnErrorAsync<Exception>(async (ex, token) =>
            {
                _logger.LogDebug(ex.Exception, "Failed to make a call. Unknown exception.");
                await _userInteractionService.ShowErrorAsync(Strings.UserError_Dialog_Tile, Strings.Exception_PhoneCall_UnknownException, Strings.UserError_Dialog_Action_Ok);
            })
            .ExecuteAsync();
        }

        private bool CanCallStore()
        {
            // Null, empty or whitespace-only numbers leave PhoneCommand unavailable.
            return !string.IsNullOrWhiteSpace(PhoneNumber);
        }

        private void NavigateToFeeDetails()
        {
            List<FeeItem> fees;
            // When no itemized fees came with the order, one entry is built with the total fee
            // label, an empty second field and the service fee total, or 0 when that is null. For
            // example, no fees and _serviceFees 3.5 gives a single item of 3.5.
            if (!_fees.Any())
            {
                fees = new List<FeeItem> { new FeeItem(Strings.OrderTotal_TotalFee, string.Empty, _serviceFees ?? 0) };
            }
            else
            {
                // Otherwise the supplied fees are copied into a new list in their original order.
                fees = _fees.ToList();
            }

            // The fee list is wrapped in parameters and navigation starts with this view model as
            // the source.
            var parameters = new FeeDetailsParameters(fees);
            _navigationService.NavigateToFeeDetails(this, parameters);
        }
    }
}
