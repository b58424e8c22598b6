/*
 * Works out when an order can be picked up at a store and tracks the customer's choice between
 * ASAP and a later time. The constructor derives the earliest allowed time (Minimum) from the
 * store's local clock, the lead time plus one minute and the minute interval. It then opens a
 * window of seven days after Minimum and restores a previously chosen later time from a string.
 * TryChooseAsap and TryChooseLater change the choice afterwards: they clamp later times into the
 * window and record in ValidationResult whether the result falls within working hours.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using WelneRo.ZalnoRel.Application.Domain.RecentOrders;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    public class TimeInfo
    {
        /// <summary>
        /// TryParseOrderDateTime accepts both formats, but WhenAsZoneless writes output only in the
        /// zoneless one.
        /// </summary>
        private const string TimeFormatZoneless = @"yyyy-MM-ddTHH:mm";
        private const string PickupTimeFormatUtc = @"yyyy-MM-ddTHH:mm:ssK";
        /// <summary>
        /// Added to the backend lead time only when computing Minimum; LeadInterval keeps the value
        /// without it.
        /// </summary>
        private const int AdditionalMinutesToPrepareOrder = 1;
        private const int MaxLaterPickupDelayDays = 7;

        private readonly int _leadTimeEstimateMinutes;

        public TimeInfo(string currentTime, TimeMode currentMode, int orderLeadMinutes, bool? isStoreOnline,
            IEnumerable<WorkHours> storeWorkHours, StoreShortInfo locationInfo, int minuteInterval)
        {            
            // Without these values the constructor stops here: LocationInfo stays null, and
            // Minimum, When and IsAsapAvailable keep their defaults.
            if (isStoreOnline == null || storeWorkHours == null)
            {
                ValidationResult = OrderTimeValidationResult.CannotParseBackendData;
                return;
            }

            LocationInfo = locationInfo;            
            _leadTimeEstimateMinutes = orderLeadMinutes + AdditionalMinutesToPrepareOrder;
            var locationLocalTime = DateTimeOffsetUtils.TreatAsLocalTime(locationInfo.LocationDateTime);

            // Example: with a store time of 10:07:30, a lead of 15 (padded to 16) and an interval
            // of 5, 10:23:30 rounds up to 10:25. A result past midnight rolls over into the next
            // date.
            var asapOrderTime =
                locationLocalTime.Date + locationLocalTime.TimeOfDay.AlignTime(_leadTimeEstimateMinutes, minuteInterval);
            // When this is false, Minimum comes from the earliest available order time that the
            // store info reports; if it reports none, Minimum stays DateTime.MinValue.
            IsAsapAvailable = locationInfo.CanPrepareOrderToday(asapOrderTime);

            //can we prepare order in today?
            if (IsAsapAvailable)
            {
                SetTimeLimits(asapOrderTime);
            }
            else
            {
                //we cannot prepare order in today - calculating first available date & time which we can prepare order
                if (locationInfo.TryGetEarliestAvailableOrderDateTime(_leadTimeEstimateMinutes, minuteInterval, out var earliestAvailableOrderDateTime))
                {
                    SetTimeLimits(DateTimeOffsetUtils.TreatAsLocalTime(earliestAvailableOrderDateTime));
                }
            }

            LeadInterval = new TimeSpan(0, orderLeadMinutes, 0);
            // Must be set before TryChooseLater below, because Maximum is Minimum plus this
            // interval.
            MaxInterval = new TimeSpan(MaxLaterPickupDelayDays, 0, 0, 0);

            HowTo = currentMode == TimeMode.Asap ? Kind.Asap : Kind.Later;

            // Only a Later mode with a saved time needs restoring; ASAP or a missing time leaves
            // When null.
            if (HowTo != Kind.Later || currentTime == null)
            {
                return;
            }

            if (TryParseOrderDateTime(currentTime, out var parsedOrderDateTime))
            {
                TryChooseLater(parsedOrderDateTime);
            }
            else
            {
                // A saved time that cannot be parsed falls back to ASAP with no time chosen.
                ValidationResult = OrderTimeValidationResult.CannotParseBackendData;
                HowTo = Kind.Asap;
                When = null;
            }
        }

        /// <summary>
        /// Recomputed from the store info on every read rather than fixed at construction.
        /// </summary>
        public DateTime LocationLocalTime => DateTimeOffsetUtils.TreatAsLocalTime(LocationInfo.LocationDateTime);

        private StoreShortInfo LocationInfo { get; }
        public TimeSpan LeadInterval { get; }
        public TimeSpan MaxInterval { get; }

        public Kind HowTo { get; private set; }

        public DateTime? When { get; private set; }

        public string WhenAsZoneless => GetFormattedTime();

        public DateTime Minimum { get; private set; }
        /// <summary>
        /// Seven days after Minimum; this is the upper limit that TryChooseLater clamps to.
        /// </summary>
        public DateTime Maximum => Minimum.Add(MaxInterval);

        public bool IsDue => false;

        public bool IsMovedToNextDay => HowTo == Kind.Later && LocationInfo.IsOrderMovedToTheFutureDay(When);

        public bool IsAsapAvailable { get; }

        public OrderTimeValidationResult ValidationResult { get; private set; }
        
        public enum Kind
        {
            Asap,
            Later
        }

        public enum OrderTimeValidationResult
        {
            Ok,
            CannotParseBackendData,
            OutOfWorkHours
        }

        /// <summary>
        /// Clears any chosen time; ASAP counts as valid only if the aligned ASAP time could still
        /// be prepared today.
        /// </summary>
        public void TryChooseAsap()
        {
            HowTo = Kind.Asap;
            When = null;
            ValidationResult = IsAsapAvailable ? OrderTimeValidationResult.Ok : OrderTimeValidationResult.OutOfWorkHours;
        }

        public void TryChooseLater(DateTime desiredOrderDateTime)
        {
            HowTo = Kind.Later;
            // Clamps the request into [Minimum, Maximum]; for example, with a Minimum of 10:25 a
            // request for 10:00 becomes 10:25. One of the branches always matches, so When is
            // always set afterwards.
            if (desiredOrderDateTime >= Minimum && desiredOrderDateTime <= Maximum)
            {
                When = desiredOrderDateTime;
            }
            else if (desiredOrderDateTime < Minimum)
            {
                When = Minimum;
            }
            else if (desiredOrderDateTime > Maximum)
            {
                When = Maximum;
            }

            // Clamping keeps the time inside the window but not necessarily inside working hours,
            // so working hours are checked separately.
            if (When != null)
            {
                ValidationResult = LocationInfo.WithinWorkingHours(When.Value)                    
                    ? OrderTimeValidationResult.Ok
                    : OrderTimeValidationResult.OutOfWorkHours;
            }
        }
        
        private string GetFormattedTime()
        {
            return When?.ToString(TimeFormatZoneless);
        }

        private void SetTimeLimits(DateTime minimum)
        {
            Minimum = minimum;
        }

        /// <summary>
        /// AssumeLocal treats a zoneless string as local time, and a string with a zone designator
        /// is converted to local time. Anything that matches neither format returns false.
        /// </summary>
        public static bool TryParseOrderDateTime(string orderDateTime, out DateTime parsedOrderDateTime)
        {
            return DateTime.TryParseExact(orderDateTime, new[] { TimeFormatZoneless, PickupTimeFormatUtc }, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeLocal, out parsedOrderDateTime);
        }
    }
}
