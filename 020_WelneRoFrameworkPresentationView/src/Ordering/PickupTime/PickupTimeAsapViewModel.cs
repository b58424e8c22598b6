/*
 * Builds the "as soon as possible" pickup option for an order. Init resets the error, stores the
 * order id, formats the lead-time estimate into display text and sets an error message when the
 * order's location reports closed or closing within that lead time. IsValid is computed from
 * ErrorMessage, so the ErrorMessage setter raises change notifications for both.
 * GetPickupTimeRequest pairs the stored order id with the Asap mode, so Init must run before it.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderPickupTime;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.PickupTime
{
    public class PickupTimeAsapViewModel : ViewModel, IPickupTimeModeViewModel
    {
        private string _minuteToPrepare;
        private string _errorMessage;
        private string _currentOrderId;
        public string MinuteToPrepare
        {
            get => _minuteToPrepare;
            private set
            {
                if (string.Equals(_minuteToPrepare, value, StringComparison.Ordinal))
                {
                    return;
                }

                _minuteToPrepare = value;
                RaisePropertyChanged(nameof(MinuteToPrepare));
            }
        }

        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _errorMessage = value;
                // IsValid has no backing field, so raising its change here is the only way bound
                // views learn it changed.
                RaisePropertyChanged(nameof(IsValid));
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public TimeMode TimeMode => TimeMode.Asap;

        public bool IsValid => string.IsNullOrWhiteSpace(ErrorMessage);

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

        public void Init(Order order)
        {
            // Cleared first so an error from an earlier Init does not remain when the location is
            // now open.
            ErrorMessage = string.Empty;
            CurrentOrderId = order.Id;
            var leadTimeEstimateMinutes = order.LeadTimeEstimateMinutes;
            // The singular format is used only for exactly 1; for example 0 or 15 use the plural
            // format.
            MinuteToPrepare = leadTimeEstimateMinutes == 1
                ? string.Format(Strings.PickupTime_AsapTimeOneMinute_Format_Text, leadTimeEstimateMinutes)
                : string.Format(Strings.PickupTime_AsapTimeMinutes_Format_Text, leadTimeEstimateMinutes);

            // The lead time is the look-ahead window: with a 15-minute estimate, the location is
            // checked against a span of 15 minutes.
            if (order.Location.IsClosedOrClosingSoon(TimeSpan.FromMinutes(leadTimeEstimateMinutes)))
            {
                ErrorMessage = string.Format(Strings.PickupTime_AsapErrorInformation_Format_Text,
                    Strings.BrandName,
                    order.RestaurantInfo.Name);
            }
        }

        public SetPickupTimeRequest GetPickupTimeRequest()
        {
            // CurrentOrderId is null if Init has not been called.
            return new SetPickupTimeRequest(CurrentOrderId, TimeMode);
        }
    }
}
