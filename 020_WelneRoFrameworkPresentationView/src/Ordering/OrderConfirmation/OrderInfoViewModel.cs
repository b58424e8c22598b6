/*
 * Turns an OrderConfirmationInfo into display text, availability flags and commands for an order
 * confirmation screen. SetOrderConfirmationInfo is the single entry point: it copies plain fields
 * first, then runs SetupOrderTime, SetupDeliveryMode and SetupAddress in that order, because each
 * later step reads properties the earlier steps set. The virtual setup and capability methods let
 * subclasses change how each section is built. The three commands hand the stored location details
 * or the stored order to the order-info or arrival-notification interactor, and the call and
 * navigation commands log an analytics event first.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.UserArrivalNotification;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.FeatureToggles;
using WelneRo.Framework.Presentation.Views.Ordering.UserArrivalNotification;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderConfirmation
{
    /// <summary>
    /// Base view model for all order confirmation screens & pages
    /// </summary>
    /// <seealso cref="FlexiMvvm.ViewModels.ViewModel" />
    public class OrderInfoViewModel : ViewModel
    {
        /// <summary>
        /// Receives this view model in the constructor and performs the call-to-location and
        /// navigation actions for the commands.
        /// </summary>
        private readonly IOrderInfoInteractor _orderInfoInteractor;
        /// <summary>
        /// Submits the arrival notification built by NotifyStoreAsync together with the stored
        /// order info.
        /// </summary>
        private readonly IUserArrivalNotificationInteractor _userArrivalNotificationInteractor;
        /// <summary>
        /// Read only in the curbside and pickup-window branches, where it gates whether arrival
        /// notification is offered.
        /// </summary>
        private readonly IFeatureTogglesService _featureTogglesService;
        /// <summary>
        /// One formatter per instance, used by SetupOrderTime for the time-of-day line.
        /// </summary>
        private readonly TimeFormatter _timeFormatter;

        /// <summary>
        /// Keeps the whole confirmation info so NotifyStoreAsync can send it and read its OrderId
        /// after setup.
        /// </summary>
        private OrderConfirmationInfo _orderInfo;
        /// <summary>
        /// Set before the delivery-mode setup runs, because the curbside and pickup-window branches
        /// read it to hide navigation and arrival notification and to choose the arrived wording.
        /// </summary>
        private bool _isShort;
        private string _orderId;
        private string _title;
        private string _orderNumberText;
        private string _pickupTimeHeader;
        private string _pickupTimeText;
        private string _addressHeader;
        private string _addressDescription;
        private string _locationPhone;
        private bool _isCallToLocationAvailable;
        private string _callToLocationHeader;
        private string _locationName;
        private double _locationLatitude;
        private double _locationLongitude;
        private bool _isNavigationToLocationAvailable;
        private DeliveryMode _deliveryMode;
        private string _deliveryModeHeader;
        private string _deliveryModeDescription;
        /// <summary>
        /// Copied from the info after the delivery-mode setup; the availability checks read the
        /// status from the info argument itself rather than from this field.
        /// </summary>
        private ArrivalStatus _arrivalStatus;
        private bool _isUserArrivalNotificationAvailable;

        /// <summary>Initializes a new instance of the <see cref="OrderInfoViewModel" /> class.</summary>
        /// <param name="orderInfoInteractor">The order information interactor.</param>
        /// <param name="userArrivalNotificationInteractor">The user arrival notification order interactor.</param>
        /// <param name="featureTogglesService">The feature toggles service.</param>
        /// <exception cref="ArgumentNullException">
        /// orderInfoInteractor
        /// or
        /// userArrivalNotificationInteractor
        /// or
        /// featureTogglesService
        /// </exception>
        public OrderInfoViewModel(
            IOrderInfoInteractor orderInfoInteractor,
            IUserArrivalNotificationInteractor userArrivalNotificationInteractor,
            IFeatureTogglesService featureTogglesService)
        {
            // The interactor is initialized with this instance right after its own check, so it is
            // already bound if a later NotNull check on another dependency throws.
            _orderInfoInteractor = orderInfoInteractor.NotNull();
            _orderInfoInteractor.Initialize(this);
            _userArrivalNotificationInteractor = userArrivalNotificationInteractor.NotNull();
            _featureTogglesService = featureTogglesService.NotNull();
            _timeFormatter = new TimeFormatter();
        }

        private OrderConfirmationInfo OrderInfo
        {
            get => _orderInfo;
            // Raises a change notification only when the reference differs from the stored one.
            set => RaiseAndSetIfChangedObject(ref _orderInfo, value);
        }

        /// <summary>Gets a value indicating whether this instance is short.</summary>
        public bool IsShort
        {
            get => _isShort;
            private set => RaiseAndSetIfChangedValue(ref _isShort, value);
        }

        private string OrderId
        {
            get => _orderId;
            set => RaiseAndSetIfChangedString(ref _orderId, value);
        }

        /// <summary>Gets the title.</summary>
        public string Title
        {
            get => _title;
            protected set => RaiseAndSetIfChangedString(ref _title, value);
        }

        /// <summary>Gets the order number.</summary>
        public string OrderNumberText
        {
            get => _orderNumberText;
            protected set => RaiseAndSetIfChangedString(ref _orderNumberText, value);
        }

        /// <summary>Gets the pickup time title.</summary>
        public string PickupTimeHeader
        {
            get => _pickupTimeHeader;
            protected set => RaiseAndSetIfChangedString(ref _pickupTimeHeader, value);
        }

        /// <summary>Gets the pickup time.</summary>
        public string PickupTimeText
        {
            get => _pickupTimeText;
            protected set => RaiseAndSetIfChangedString(ref _pickupTimeText, value);
        }

        /// <summary>Gets the address header.</summary>
        public string AddressHeader
        {
            get => _addressHeader;
            protected set => RaiseAndSetIfChangedString(ref _addressHeader, value);
        }

        /// <summary>Gets the address description.</summary>
        public string AddressDescription
        {
            get => _addressDescription;
            protected set => RaiseAndSetIfChangedString(ref _addressDescription, value);
        }

        /// <summary>Gets the pickup phone.</summary>
        protected string LocationPhone
        {
            get => _locationPhone;
            // Not public; the view reaches the phone number only through the call command and the
            // availability flag derived from it.
            set => RaiseAndSetIfChangedString(ref _locationPhone, value);
        }

        /// <summary>Gets a value indicating whether the call to store command and header is available.</summary>
        public bool IsCallToLocationAvailable
        {
            get => _isCallToLocationAvailable;
            // Only SetupDeliveryMode assigns this flag, so a delivery mode outside its branches
            // leaves the previous value in place.
            private set => RaiseAndSetIfChangedValue(ref _isCallToLocationAvailable, value);
        }

        /// <summary>Gets the call to store header.</summary>
        public string CallToLocationHeader
        {
            get => _callToLocationHeader;
            protected set => RaiseAndSetIfChangedString(ref _callToLocationHeader, value);
        }

        /// <summary>Gets the call to location command.</summary>
        public Command CallToLocationCommand => CommandProvider.GetForAsync(CallToLocationAsync);

        /// <summary>Gets the name of the location.</summary>
        public string LocationName
        {
            get => _locationName;
            protected set => RaiseAndSetIfChangedString(ref _locationName, value);
        }

        /// <summary>Gets the location latitude.</summary>
        public double LocationLatitude
        {
            get => _locationLatitude;
            protected set => RaiseAndSetIfChangedValue(ref _locationLatitude, value);
        }

        /// <summary>Gets the location longitude.</summary>
        public double LocationLongitude
        {
            get => _locationLongitude;
            protected set => RaiseAndSetIfChangedValue(ref _locationLongitude, value);
        }

        /// <summary>Gets a value indicating whether the navigate to location command and header is available.</summary>
        public bool IsNavigationToLocationAvailable
        {
            get => _isNavigationToLocationAvailable;
            private set => RaiseAndSetIfChangedValue(ref _isNavigationToLocationAvailable, value);
        }

        /// <summary>Gets the navigate to location command.</summary>
        public Command NavigateToLocationCommand => CommandProvider.GetForAsync(NavigateToLocationAsync);

        /// <summary>Gets the delivery mode.</summary>
        protected DeliveryMode DeliveryMode
        {
            get => _deliveryMode;
            set => RaiseAndSetIfChangedObject(ref _deliveryMode, value);
        }

        /// <summary>Gets the delivery mode header.</summary>
        public string DeliveryModeHeader
        {
            get => _deliveryModeHeader;
            protected set => RaiseAndSetIfChangedString(ref _deliveryModeHeader, value);
        }

        /// <summary>Gets the delivery mode description.</summary>
        public string DeliveryModeDescription
        {
            get => _deliveryModeDescription;
            protected set => RaiseAndSetIfChangedString(ref _deliveryModeDescription, value);
        }

        /// <summary>Gets the notify store button title.</summary>
        public string NotifyStoreButton => Strings.OrderConfirmation_NotifyStore_Button;

        /// <summary>Gets the notify store command.</summary>
        public Command NotifyStoreCommand => CommandProvider.GetForAsync(NotifyStoreAsync);

        /// <summary>Gets the arrival status.</summary>
        private ArrivalStatus ArrivalStatus
        {
            get => _arrivalStatus;
            set => RaiseAndSetIfChangedObject(ref _arrivalStatus, value);
        }

        /// <summary>Gets a value indicating whether the user arrival notification option is available.</summary>
        public bool IsUserArrivalNotificationAvailable
        {
            get => _isUserArrivalNotificationAvailable;
            private set => RaiseAndSetIfChangedValue(ref _isUserArrivalNotificationAvailable, value);
        }

        /// <summary>Sets the order information</summary>
        /// <param name="orderConfirmationInfo">The order confirmation information.</param>
        public virtual void SetOrderConfirmationInfo(OrderConfirmationInfo orderConfirmationInfo)
        {
            // The order of the following steps matters: IsShort and LocationPhone must be set
            // before SetupDeliveryMode reads them, and DeliveryMode must be set before
            // SetupAddress and the call header read it.
            OrderInfo = orderConfirmationInfo;

            IsShort = orderConfirmationInfo.IsShort;
            OrderId = orderConfirmationInfo.OrderId;
            Title = orderConfirmationInfo.Title;
            OrderNumberText = string.Format(Strings.OrderConfirmation_OrderFormat, orderConfirmationInfo.NotNull().OrderNumber);
            LocationName = orderConfirmationInfo.LocationName;
            LocationPhone = orderConfirmationInfo.LocationPhoneNumber;

            // Runs before the delivery-mode setup so the table-side branch can overwrite
            // PickupTimeText with the table number.
            SetupOrderTime(orderConfirmationInfo.PickupTime);
            SetupDeliveryMode(orderConfirmationInfo.DeliveryMode, orderConfirmationInfo);
            SetupAddress(orderConfirmationInfo);

            // Coordinates are copied after setup, which is fine because CanNavigateToLocation does
            // not read them; NavigateToLocationAsync reads them when the command runs.
            LocationLatitude = orderConfirmationInfo.LocationLatitude;
            LocationLongitude = orderConfirmationInfo.LocationLongitude;

            ArrivalStatus = orderConfirmationInfo.ArrivalStatus;

            // Relies on DeliveryMode having been set by SetupDeliveryMode above; dispatch orders
            // get their own call label and every other mode gets the general one.
            CallToLocationHeader = DeliveryMode == DeliveryMode.Dispatch ? Strings.OrderConfirmation_DispatchCall : Strings.OrderConfirmation_Call;
        }

        /// <summary>Setups the order time.</summary>
        /// <param name="dateTime">The date and time.</param>
        protected virtual void SetupOrderTime(DateTime dateTime)
        {
            // The date uses the current culture, so a Tuesday 5 March gives "Tue, 5 Mar" in
            // English, with the formatted time of day on a second line.
            PickupTimeText = $"{dateTime.ToString("ddd, d MMM")}{Environment.NewLine}{_timeFormatter.FormatToTime(dateTime.TimeOfDay)}";
        }

        /// <summary>Setups the delivery mode.</summary>
        /// <param name="deliveryMode">The delivery mode.</param>
        /// <param name="orderInfo">The order information.</param>
        protected virtual void SetupDeliveryMode(DeliveryMode deliveryMode, OrderConfirmationInfo orderInfo)
        {
            // Each branch below sets the three availability flags, the time header and both
            // delivery-mode texts; a mode that matches no branch keeps the values left from an
            // earlier call.
            DeliveryMode = deliveryMode;

            // Table-side orders show the table number in place of the pickup time and offer no
            // calling, navigation or arrival notification.
            if (DeliveryMode == DeliveryMode.TableSide)
            {
                IsCallToLocationAvailable = false;
                IsNavigationToLocationAvailable = false;
                IsUserArrivalNotificationAvailable = false;
                PickupTimeHeader = Strings.OrderConfirmation_TableNumber_Header;
                PickupTimeText = string.Format(Strings.OrderConfirmation_TableNumber_Format, orderInfo.TableNumber);
                DeliveryModeHeader = DeliveryMode.GetDisplayName();
                DeliveryModeDescription = Strings.OrderConfirmation_TableSide_Description;
            }
            else if (DeliveryMode == DeliveryMode.Dispatch)
            {
                // Dispatch orders can still call the location when a phone number exists, but
                // navigation and arrival notification are off and the delivery-mode texts are
                // cleared.
                IsCallToLocationAvailable = CanCallToLocation();
                IsNavigationToLocationAvailable = false;
                IsUserArrivalNotificationAvailable = false;
                PickupTimeHeader = Strings.OrderConfirmation_DeliveryTime;
                DeliveryModeHeader = string.Empty;
                DeliveryModeDescription = string.Empty;
            }
            else if (DeliveryMode == DeliveryMode.Curbside)
            {
                IsCallToLocationAvailable = CanCallToLocation();
                // Navigation is hidden on the short form even when the location could be navigated
                // to.
                IsNavigationToLocationAvailable = !IsShort && CanNavigateToLocation();
                // Arrival notification needs all three conditions: not the short form, the
                // curbside toggle on, and the order still in the OrderPlaced state; any other
                // status turns it off.
                IsUserArrivalNotificationAvailable = !IsShort && _featureTogglesService.IsCurbsideUserArrivalNotificationEnabled() && orderInfo.ArrivalStatus == ArrivalStatus.OrderPlaced;
                PickupTimeHeader = Strings.OrderConfirmation_PickupTime;
                DeliveryModeHeader = DeliveryMode.GetDisplayName();

                var stringBuilder = new StringBuilder();

                // The wording has three cases: the short form gets the arrived text, otherwise an
                // available arrival notification gets the arrival text, else the plain curbside
                // text. For example, a full form with the toggle on and status OrderPlaced gets
                // the arrival text.
                stringBuilder.Append(IsShort
                    ? Strings.OrderConfirmation_Curbside_UserArrivedDescription
                    : IsUserArrivalNotificationAvailable
                        ? Strings.OrderConfirmation_Curbside_UserArrivalDescription
                        : Strings.OrderConfirmation_Curbside_Description);

                // Any extra delivery info follows the description after one blank line; null or
                // empty info adds nothing.
                if (!string.IsNullOrEmpty(orderInfo.DeliveryAdditionalInfo))
                {
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.Append(orderInfo.DeliveryAdditionalInfo);
                }

                DeliveryModeDescription = stringBuilder.ToString();
            }
            else if (DeliveryMode == DeliveryMode.PickUpStation)
            {
                // Pickup-station orders offer navigation even on the short form and never offer
                // arrival notification.
                IsCallToLocationAvailable = CanCallToLocation();
                IsNavigationToLocationAvailable = CanNavigateToLocation();
                IsUserArrivalNotificationAvailable = false;
                PickupTimeHeader = Strings.OrderConfirmation_PickupTime;
                DeliveryModeHeader = DeliveryMode.GetDisplayName();
                DeliveryModeDescription = Strings.OrderConfirmation_PickupStationDescription;
            }
            else if (DeliveryMode == DeliveryMode.PickUpWindow)
            {
                IsCallToLocationAvailable = CanCallToLocation();
                IsNavigationToLocationAvailable = !IsShort && CanNavigateToLocation();
                // Same rule as curbside, but gated by the pickup-window toggle instead.
                IsUserArrivalNotificationAvailable = !IsShort && _featureTogglesService.IsPickupWindowUserArrivalNotificationEnabled() && orderInfo.ArrivalStatus == ArrivalStatus.OrderPlaced;
                PickupTimeHeader = Strings.OrderConfirmation_PickupTime;
                DeliveryModeHeader = Strings.OrderConfirmation_PickWindow_Header;

                var stringBuilder = new StringBuilder();

                // Same three-way wording choice as curbside, but extra delivery info is not
                // appended here.
                stringBuilder.Append(IsShort
                    ? Strings.OrderConfirmation_PickupWindow_UserArrivedDescription
                    : IsUserArrivalNotificationAvailable
                        ? Strings.OrderConfirmation_PickupWindow_UserArrivalDescription
                        : Strings.OrderConfirmation_PickupWindow_Description);

                DeliveryModeDescription = stringBuilder.ToString();
            }
        }

        /// <summary>Setups the address.</summary>
        /// <param name="orderConfirmationInfo">The order information.</param>
        protected virtual void SetupAddress(OrderConfirmationInfo orderConfirmationInfo)
        {
            // Reads DeliveryMode, so it only gives the right result after SetupDeliveryMode has
            // run.
            if (DeliveryMode == DeliveryMode.Dispatch)
            {
                AddressHeader = Strings.OrderConfirmation_ToAddress;
                var stringBuilder = new StringBuilder();
                // For dispatch the description starts with DeliveryAdditionalInfo; when it is null
                // Append adds nothing.
                stringBuilder.Append(orderConfirmationInfo.DeliveryAdditionalInfo);

                // The location address is added as a "delivery from" line only when present;
                // without it the description is just the additional info.
                if (!string.IsNullOrEmpty(orderConfirmationInfo.LocationAddress))
                {
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.Append(Environment.NewLine);
                    stringBuilder.Append(string.Format(Strings.OrderConfirmation_DeliveryFromFormat, orderConfirmationInfo.LocationAddress));
                }

                AddressDescription = stringBuilder.ToString();
            }
            else if (DeliveryMode == DeliveryMode.TableSide)
            {
                AddressHeader = Strings.OrderConfirmation_AddressHeader_TableSide;
                AddressDescription = orderConfirmationInfo.LocationAddress;
            }
            else
            {
                // Every mode other than dispatch and table-side, including modes without a setup
                // branch, shows the location address under the "from" header.
                AddressHeader = Strings.OrderConfirmation_FromAddress;
                AddressDescription = orderConfirmationInfo.LocationAddress;
            }
        }

        /// <summary>Determines whether can call to location.</summary>
        /// <returns>
        ///   <c>true</c> if location can be called.
        /// </returns>
        protected virtual bool CanCallToLocation() => !string.IsNullOrEmpty(LocationPhone);

        /// <summary>Calls to store asynchronous.</summary>
        protected virtual Task CallToLocationAsync()
        {
            // The analytics event is logged before the call is handed to the interactor, so it is
            // recorded even if the call attempt fails.
            Application.Analytics.Analytics.Current.TrackLocationCall(LocationName);

            return _orderInfoInteractor.CallToLocationAsync(LocationPhone);
        }

        /// <summary>Determines whether can navigate to location.</summary>
        /// <returns>
        ///   <c>true</c> if location can be navigated.
        /// </returns>
        protected virtual bool CanNavigateToLocation() => DeliveryMode != DeliveryMode.Dispatch;

        /// <summary>Navigates to location.</summary>
        protected virtual Task NavigateToLocationAsync()
        {
            // Built from the name and coordinates copied by SetOrderConfirmationInfo; before that
            // call they are null and 0.0.
            var locationDirectionParameters = new LocationDirectionParameters(LocationName, LocationLatitude, LocationLongitude);

            Application.Analytics.Analytics.Current.TrackLocationNavigate(LocationName);

            return _orderInfoInteractor.NavigateToLocationAsync(locationDirectionParameters);
        }

        /// <summary>Notifies the store asynchronous command.</summary>
        protected virtual Task NotifyStoreAsync()
        {
            // The notification carries an empty message; only the order identity matters for this
            // request.
            var arrivalNotification = new ArrivalNotification(string.Empty);

            // The null-conditional passes a null order id if SetOrderConfirmationInfo has not run
            // yet.
            var notifyStoreRequest = new SubmitArrivalNotificationRequest(OrderInfo?.OrderId, arrivalNotification);

            return _userArrivalNotificationInteractor.SubmitAsync(notifyStoreRequest, OrderInfo);
        }
    }
}
