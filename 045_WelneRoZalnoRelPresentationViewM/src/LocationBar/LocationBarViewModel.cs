/*
 * Presents the current order options as text for a location bar that has a short view and a full
 * view. The constructor subscribes to the options service's change event. If the service already
 * holds options, it applies them at once, so the bar is filled whether it is created before or
 * after initialization. Each change runs one handler. That handler copies the destination, handoff
 * mode and store info, computes an open-until or closed-until line for today, and then fills the
 * header and titles for either dispatch or pick-up. Every property setter compares with the stored
 * value and raises PropertyChanged only on a real change.
 */
using System;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Common.Resources;
using JetBrains.Annotations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar
{
    public class LocationBarViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        #region Private fields

        /// <summary>
        /// Backing fields for the bindable properties below. They are written only through the
        /// private setters, so change notifications stay in step with the values.
        /// </summary>
        private string _headerShortView;
        private string _orderTypeTitleFullView;
        private string _orderTypeFullView;
        private string _directionToTitleFullView;
        private string _directionFromTitleFullView;
        private string _directionToValueFullView;
        private string _titleValueShortView;
        private string _storeAddress;
        private HandoffMode _handoffMode;
        private string _restaurantInfo;
        private string _workingTimeInfo;
        private string _openStateInfo;

        #endregion

        #region Public properties

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public LocationBarViewModel(IOrderOptionsService orderOptionsService)
        {
            orderOptionsService.OrderTypeChanged += OrderTypeServiceOnOrderTypeChanged;

            // Without this replay, a bar created after the service was initialized would stay
            // empty until the next change event. The null sender is harmless because the handler
            // never reads it.
            if (orderOptionsService.IsInitialized)
            {
                OrderTypeServiceOnOrderTypeChanged(null, orderOptionsService.OrderOptions);
            }
        }

        #endregion

        public string HeaderShortView
        {
            get => _headerShortView;
            private set
            {
                // Ordinal comparison treats null and empty as different values, so switching
                // between them still raises a notification. Every string property below uses the
                // same pattern.
                if (string.Equals(_headerShortView, value,StringComparison.Ordinal))
                    return;

                _headerShortView = value;
                RaisePropertyChanged(nameof(HeaderShortView));
            }
        }
        
        public string OrderTypeTitleFullView
        {
            get => _orderTypeTitleFullView;
            private set
            {
                if (string.Equals(_orderTypeTitleFullView, value, StringComparison.Ordinal))
                    return;

                _orderTypeTitleFullView = value;
                RaisePropertyChanged(nameof(OrderTypeTitleFullView));
            }
        }

        public string OrderTypeFullView
        {
            get => _orderTypeFullView;
            private set
            {
                if (string.Equals(_orderTypeFullView, value, StringComparison.Ordinal))
                    return;

                _orderTypeFullView = value;
                RaisePropertyChanged(nameof(OrderTypeFullView));
            }
        }

        public string DirectionToTitleFullView
        {
            get => _directionToTitleFullView;
            private set
            {
                if (string.Equals(_directionToTitleFullView, value, StringComparison.Ordinal))
                    return;

                _directionToTitleFullView = value;
                RaisePropertyChanged(nameof(DirectionToTitleFullView));
            }
        }

        public string DirectionFromTitleFullView
        {
            get => _directionFromTitleFullView;
            private set
            {
                if (string.Equals(_directionFromTitleFullView, value, StringComparison.Ordinal))
                    return;

                _directionFromTitleFullView = value;
                RaisePropertyChanged(nameof(DirectionFromTitleFullView));
            }
        }

        public string DirectionToValueFullView
        {
            get => _directionToValueFullView;
            private set
            {
                if (string.Equals(_directionToValueFullView, value, StringComparison.Ordinal))
                    return;

                _directionToValueFullView = value;
                RaisePropertyChanged(nameof(DirectionToValueFullView));
            }
        }

        public string TitleValueShortView
        {
            get => _titleValueShortView;
            private set
            {
                if (string.Equals(_titleValueShortView, value, StringComparison.Ordinal))
                    return;

                _titleValueShortView = value;
                RaisePropertyChanged(nameof(TitleValueShortView));
            }
        }

        public string StoreAddress
        {
            get => _storeAddress;
            private set
            {
                if (string.Equals(_storeAddress, value, StringComparison.Ordinal))
                    return;

                _storeAddress = value;
                RaisePropertyChanged(nameof(StoreAddress));
            }
        }

        public HandoffMode HandoffMode
        {
            get => _handoffMode;
            private set
            {
                // Object.Equals boxes both enum values and compares them by value.
                if (Equals(_handoffMode, value))
                    return;

                _handoffMode = value;
                RaisePropertyChanged(nameof(HandoffMode));
            }
        }

        public string RestaurantInfo
        {
            get => _restaurantInfo;
            private set
            {
                if (string.Equals(_restaurantInfo, value, StringComparison.Ordinal))
                    return;

                _restaurantInfo = value;
                RaisePropertyChanged(nameof(RestaurantInfo));
            }
        }

        public string WorkingTimeInfo
        {
            get => _workingTimeInfo;
            private set
            {
                if (string.Equals(_workingTimeInfo, value, StringComparison.Ordinal))
                    return;

                _workingTimeInfo = value;
                RaisePropertyChanged(nameof(WorkingTimeInfo));
            }
        }

        public string OpenStateInfo
        {
            get => _openStateInfo;
            private set
            {
                if (string.Equals(_openStateInfo, value, StringComparison.Ordinal))
                    return;

                _openStateInfo = value;
                RaisePropertyChanged(nameof(OpenStateInfo));
            }
        }

        private void OrderTypeServiceOnOrderTypeChanged(object sender, OrderOptions orderDetails)
        {
            // To is null when the options were built without an address.
            DirectionToValueFullView = orderDetails.To;
            HandoffMode = orderDetails.HandoffMode;
            RestaurantInfo = orderDetails.Restaurant.ShortInfo;

            // Read back through the getter below, so the open/closed label depends on the value
            // just computed.
            WorkingTimeInfo = GetRestaurantClosingTimeString(orderDetails);
            // When there are no working hours for today, the label is not touched and keeps
            // whatever it held from earlier options.
            if (!string.IsNullOrWhiteSpace(WorkingTimeInfo))
                OpenStateInfo = orderDetails.Restaurant.IsOpen ?
                    Strings.StoreShortInfo_Open_Text :
                    Strings.StoreShortInfo_Closed_Text;


            // Dispatch shows the delivery address as the short title and clears the store address.
            // The early return keeps the pick-up block from also running.
            if (orderDetails.HandoffMode == HandoffMode.Dispatch)
            {
                HeaderShortView = Strings.Delivery_LocationBar_Delivery_To;
                TitleValueShortView = orderDetails.To;
                OrderTypeTitleFullView = Strings.Delivery_LocationBar_Order_Type;
                OrderTypeFullView = Strings.Delivery_LocationBar_Delivery;
                DirectionToTitleFullView = Strings.Delivery_LocationBar_Delivery_To;
                DirectionFromTitleFullView = Strings.Delivery_LocationBar_Delivery_From;
                StoreAddress = string.Empty;
                return;
            }

            // Pick-up shows the store name as the short title, blanks the "to" title and shows the
            // store's address. Any other handoff mode leaves all these view fields at their
            // previous values.
            if (orderDetails.HandoffMode == HandoffMode.PickUpWindow)
            {
                HeaderShortView = Strings.Delivery_LocationBar_Picking_Up_From;
                TitleValueShortView = orderDetails.From;
                OrderTypeTitleFullView = Strings.Delivery_LocationBar_Order_Type;
                OrderTypeFullView = Strings.Delivery_LocationBar_PickUp;
                DirectionToTitleFullView = string.Empty;
                DirectionFromTitleFullView = Strings.Delivery_LocationBar_Picking_Up_From;
                StoreAddress = orderDetails.Restaurant.Address;
            }
        }

        private string GetRestaurantClosingTimeString(OrderOptions orderDetails)
        {
            // Local time decides which day's hours apply.
            var currentDateTime = DateTime.Now;
            Application.Services.Location.DayWorkHours currentDayWorkingHours = null;
            // Dispatch uses the store's dispatch hours and pick-up uses its regular hours. For any
            // other mode no hours are looked up and an empty string is returned.
            if (orderDetails.HandoffMode == HandoffMode.Dispatch)
            {
                currentDayWorkingHours =
                    orderDetails.Restaurant.DispatchWorkingHours
                    .FirstOrDefault(w => w.Day == currentDateTime.DayOfWeek);
            }
            else if (orderDetails.HandoffMode == HandoffMode.PickUpWindow)
            {
                currentDayWorkingHours =
                    orderDetails.Restaurant.WorkingHours
                    .FirstOrDefault(w => w.Day == currentDateTime.DayOfWeek);
            }

            // Also reached when the hours list has no entry for today's DayOfWeek.
            if (currentDayWorkingHours == null)
                return string.Empty;

            // Adding the hours' TimeSpan to a fixed date yields a DateTime only so the time of day
            // can be formatted. The date part is never shown.
            var currentDay = DateTime.MinValue.Date;
            // An open store shows when it closes and a closed one shows when it opens. For
            // example, an open store with ClosingTime 21:30 formats as "9:30 PM" under an English
            // culture, and that text goes into the open-until template.
            var time = orderDetails.Restaurant.IsOpen
                ? currentDay + currentDayWorkingHours.ClosingTime
                : currentDay + currentDayWorkingHours.OpeningTime;
            // The 12-hour pattern with an AM/PM designator takes its designators from the current
            // culture.
            var timeString = time.ToString("h:mm tt");

            return string.Format(orderDetails.Restaurant.IsOpen
                    ? Strings.StoreShortInfo_WorkHours_OpenUntil
                    : Strings.StoreShortInfo_WorkHours_ClosedUntil,
                timeString);
        }
    }
}
