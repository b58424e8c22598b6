using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.DatePicker;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    /// <summary>
    /// View model for the "later" mode, which keeps the chosen time between Minimum (earliest
    /// preparation time) and Maximum (end of the advance-order window).
    /// </summary>
    public class PickupTimeLaterViewModel : ViewModel, IPickupTimeModeViewModel
    {
        /// <summary>
        /// Extra minute added on top of the lead time, so the earliest choice lies just past the
        /// estimate.
        /// </summary>
        private const int AdditionalMinutesToPrepareOrder = 1;

        /// <summary>
        /// Held weakly so this child does not keep the parent screen alive; if the parent is gone,
        /// EditTimeAction does nothing.
        /// </summary>
        private readonly WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;
        private readonly INavigationService _navigationService;
        private readonly string _requestId;

        private DateTime _currentDateTime;
        private string _description;
        private string _currentOrderId;
        private DateTime _minimum;
        private DateTime _maximum;
        private LocationInfo _locationInfo;
        private int _advanceOrderDays;

        public PickupTimeLaterViewModel(
            ILifecycleViewModelWithResultHandler lifecycleViewModel,
            INavigationService navigationService)
        {
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(lifecycleViewModel);
            _navigationService = navigationService;

            // Unique per instance so HandleResult accepts only date picker results that this view
            // model requested.
            _requestId = Guid.NewGuid().ToString();
        }

        public string Description
        {
            get => _description;
            private set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        public string DateAndTimeOfPrepare
        {
            get
            {
                return string.Format(
                    Strings.PickupTime_LaterTime_Format_Text,
                    CurrentDateTime.ToString("MMM d"),
                    CurrentDateTime.ToString("h:mm tt"));
            }
        }

        public TimeMode TimeMode => TimeMode.Advance;

        private DateTime CurrentDateTime
        {
            get => _currentDateTime;
            set
            {
                if (DateTime.Equals(_currentDateTime, value))
                {
                    return;
                }

                // The value is clamped and converted to local time before it is stored, so the
                // field may differ from what was assigned.
                SetCurrentDateTime(value);
                RaisePropertyChanged(nameof(DateAndTimeOfPrepare));
                // EditCommand is raised so the picker always opens with the current bounds and
                // value.
                RaisePropertyChanged(nameof(EditCommand));
                RaisePropertyChanged(nameof(CurrentDateTime));
            }
        }

        private DateTime Minimum
        {
            get => _minimum;
            set
            {
                if (DateTime.Equals(_minimum, value))
                {
                    return;
                }

                _minimum = value;
                RaisePropertyChanged(nameof(EditCommand));
                RaisePropertyChanged(nameof(Minimum));
            }
        }

        private DateTime Maximum
        {
            get => _maximum;
            set
            {
                if (DateTime.Equals(_maximum, value))
                {
                    return;
                }

                _maximum = value;
                RaisePropertyChanged(nameof(EditCommand));
                RaisePropertyChanged(nameof(Maximum));
            }
        }

        private string CurrentOrderId
        {
            get => _currentOrderId;
            set
            {
                if (string.Equals(_currentOrderId, value, StringComparison.Ordinal))
                {
                    return;
                }

                _currentOrderId = value;
                RaisePropertyChanged(nameof(CurrentOrderId));
            }
        }

        private LocationInfo LocationInfo
        {
            get => _locationInfo;
            set
            {
                if (Equals(_locationInfo, value))
                {
                    return;
                }

                _locationInfo = value;
                RaisePropertyChanged(nameof(LocationInfo));
            }
        }

        private int AdvanceOrderDays
        {
            get => _advanceOrderDays;

            set
            {
                if (_advanceOrderDays == value)
                {
                    return;
                }

                _advanceOrderDays = value;
                RaisePropertyChanged(nameof(AdvanceOrderDays));
            }
        }

        /// <summary>
        /// The later mode never blocks saving, because the stored time is always clamped into
        /// range.
        /// </summary>
        public bool IsValid => true;

        public Command EditCommand => CommandProvider.Get(EditTimeAction);

        /// <summary>
        /// Sets the bounds first and the current time after, since the clamp in SetCurrentDateTime
        /// reads Minimum and Maximum.
        /// </summary>
        public void Init(
            Order order)
        {
            CurrentOrderId = order.Id;

            LocationInfo = order.RestaurantInfo;
            AdvanceOrderDays = order.Location.LocationAmenities.AdvanceOrderDays;
            Description = (order.DeliveryMode == DeliveryMode.Dispatch)
                              ? Strings.PickupTime_DeliverLater_Description
                              : Strings.PickupTime_PickupLater_Description;

            var leadTimeEstimateMinutes = order.LeadTimeEstimateMinutes;

            var restaurantLocalNowChecked = LocationInfo.LocationDateTime.TreatAsLocalTime();

            // When the restaurant is closed or closes within the lead time, the window starts at
            // its next working time instead of now; if no working time is found, the bounds stay
            // as they were.
            if (order.Location.IsClosedOrClosingSoon(TimeSpan.FromMinutes(order.LeadTimeEstimateMinutes)))
            {
                if (LocationInfo.TryGetClosestWorkDateTime(
                    LocationInfo.LocationDateTime,
                    out var closestWorkDateTime))
                {
                    SetParametersBySelectorDate(closestWorkDateTime.TreatAsLocalTime(), leadTimeEstimateMinutes);
                }
            }
            else
            {
                SetParametersBySelectorDate(restaurantLocalNowChecked, leadTimeEstimateMinutes);
            }

            // Only an out-of-range time is replaced, so a valid choice survives repeated order
            // updates; TimeWanted is still clamped by the setter.
            if (CurrentDateTime < Minimum || CurrentDateTime > Maximum)
            {
                CurrentDateTime = order.TimeWanted ?? Minimum;
            }
        }

        public SetPickupTimeRequest GetPickupTimeRequest()
        {
            return new SetPickupTimeRequest(CurrentOrderId, TimeMode, CurrentDateTime);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                // Results from other pickers or cancelled picks are ignored.
                if (result is DatePickerResult datePickerResult && datePickerResult.RequestId == _requestId &&
                    datePickerResult.IsChoosed)
                {
                    CurrentDateTime = datePickerResult.ChoosedDate;
                }
            }
        }

        private void EditTimeAction()
        {
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel))
            {
                Application.Analytics.Analytics.Current.TrackEditOrderTime();

                var datePickerParameters = new DatePickerParameters(_requestId)
                {
                    Current = CurrentDateTime, Minimum = Minimum, Maximum = Maximum
                };

                _navigationService.NavigateToDatePicker(lifecycleViewModel, datePickerParameters);
            }
        }

        /// <summary>
        /// Example: start 12:00, lead time 15 and AdvanceOrderDays 3 give Minimum 12:16 and Maximum
        /// 12:00 three days later.
        /// </summary>
        private void SetParametersBySelectorDate(DateTime startOrderDateTime, int leadTimeEstimateMinutes)
        {
            Minimum = startOrderDateTime.AddMinutes(leadTimeEstimateMinutes).AddMinutes(AdditionalMinutesToPrepareOrder);
            Maximum = startOrderDateTime.AddDays(AdvanceOrderDays);
        }

        /// <summary>
        /// Clamps into [Minimum, Maximum]. If Minimum is past Maximum, the first failing check wins
        /// and the value becomes Minimum.
        /// </summary>
        private void SetCurrentDateTime(DateTime currentDateTime)
        {
            currentDateTime = currentDateTime.ToLocalTime();

            if (currentDateTime >= Minimum && currentDateTime <= Maximum)
            {
                _currentDateTime = currentDateTime;
                return;
            }

            if (currentDateTime < Minimum)
            {
                _currentDateTime = Minimum;
                return;
            }

            if (currentDateTime > Maximum)
            {
                _currentDateTime = Maximum;
            }
        }
    }
}
