/*
 * Answers scheduling questions about a store from its IsOpen flag, its weekly WorkingHours and its
 * LocationDateTime: whether an order time falls in working hours, the earliest order time, and the
 * next opening. TryGetEarliestAvailableOrderDateTime tries today's hours first. Failing that, it
 * falls back to TryGetClosestOpening, which uses GetSoonOpenDayWorkHours and GetNextWeekday to
 * reach a later day. Times are shifted by preparation minutes and interval through the AlignTime
 * extension.
 */
using WelneRo.ZalnoRel.Application.Services.Order;
using System;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public static class StoreShortInfoExtensions
    {
        /// <summary>
        /// A store whose IsOpen flag is false is rejected whatever the requested time.
        /// </summary>
        public static bool CanPrepareOrderToday(this StoreShortInfo storeInfo, DateTime desiredOrderDateTime)
        {
            if (!storeInfo.IsOpen)
            {
                return false;
            }

            return storeInfo.WithinWorkingHours(desiredOrderDateTime);
        }

        public static bool WithinWorkingHours(this StoreShortInfo storeInfo, DateTime desiredOrderDateTime)
        {
            var currentDayWorkHours = storeInfo.WorkingHours.FirstOrDefault(x => x.Day == desiredOrderDateTime.DayOfWeek);
            if (currentDayWorkHours == null)
            {
                return false;
            }

            if (currentDayWorkHours.IsAlwaysOpen)
            {
                return true;
            }

            // Opening is inclusive and closing exclusive: hours 09:00 to 17:00 accept 09:00 and
            // 16:59 but not 17:00. Unlike IsOpenNow, a range whose closing is earlier than its
            // opening accepts no time.
            return desiredOrderDateTime.TimeOfDay >= currentDayWorkHours.OpeningTime
                   && desiredOrderDateTime.TimeOfDay < currentDayWorkHours.ClosingTime;
        }

        public static bool TryGetEarliestAvailableOrderDateTime(this StoreShortInfo storeInfo, int preparationMinutes, int minuteInterval, out DateTimeOffset earliestAvailableDateTime)
        {
            // Uses the store's own clock and offset, not the device's.
            var currentDate = storeInfo.LocationDateTime;
            var currentDayWorkHours = storeInfo.WorkingHours.FirstOrDefault(x => x.Day == currentDate.DayOfWeek);

            if (currentDayWorkHours != null )
            {
                if(currentDayWorkHours.IsAlwaysOpen)
                {
                    earliestAvailableDateTime = new DateTimeOffset(currentDate.Date + currentDate.TimeOfDay.AlignTime(preparationMinutes, minuteInterval), currentDate.Offset);
                    return true;
                }
                else
                {
                    // At or before today's opening, the result is built from the aligned opening
                    // time. For example, at 07:00 with opening 09:00 the result is based on 09:00.
                    if (currentDate.TimeOfDay <= currentDayWorkHours.OpeningTime)
                    {
                        earliestAvailableDateTime = new DateTimeOffset(currentDate.Date + currentDayWorkHours.OpeningTime.AlignTime(preparationMinutes, minuteInterval), currentDate.Offset);
                        return true;
                    }

                    var aligned = currentDate.TimeOfDay.AlignTime(preparationMinutes, minuteInterval);

                    // Inside today's hours, the aligned time may reach closing but not pass it.
                    // For example, with closing 22:00, a time of 21:50 that aligns to 22:10 falls
                    // through to the next opening.
                    if (currentDate.TimeOfDay >= currentDayWorkHours.OpeningTime && aligned <= currentDayWorkHours.ClosingTime)
                    {
                        earliestAvailableDateTime = new DateTimeOffset(currentDate.Date + aligned, currentDate.Offset);
                        return true;
                    }
                }
            }


            if (storeInfo.TryGetClosestOpening(currentDate, out var closestOpeningDateTime))
            {
                // The next opening is aligned the same way and rebuilt with the store's current
                // offset.
                earliestAvailableDateTime = new DateTimeOffset(closestOpeningDateTime.Date + closestOpeningDateTime.TimeOfDay.AlignTime(preparationMinutes, minuteInterval), currentDate.Offset);
                return true;
            }

            // On failure the out value is the unaligned store time, so callers must check the
            // return value.
            earliestAvailableDateTime = currentDate;
            return false;
        }

        public static bool TryGetClosestOpening(this StoreShortInfo storeInfo, DateTimeOffset currentDate, out DateTimeOffset closestOpeningDateTime)
        {
            var currentDayWorkHours = storeInfo.WorkingHours.FirstOrDefault(x => x.Day == currentDate.DayOfWeek);

            // Today counts only while its opening time has not passed; being inside today's hours
            // is not treated as an opening here.
            if (currentDayWorkHours != null
                && currentDate.TimeOfDay <= currentDayWorkHours.OpeningTime)
            {

                closestOpeningDateTime = currentDate.Date + currentDayWorkHours.OpeningTime;
                return true;
            }

            var soonWeekDayOpeningTime = GetSoonOpenDayWorkHours(storeInfo.WorkingHours, currentDate.DayOfWeek);
            if (soonWeekDayOpeningTime != null)
            {
                var nextOpenedDate = GetNextWeekday(currentDate, soonWeekDayOpeningTime.Day);

                closestOpeningDateTime = nextOpenedDate.Date + soonWeekDayOpeningTime.OpeningTime;
                return true;
            }

            closestOpeningDateTime = currentDate;
            return false;
        }

        private static DateTimeOffset GetNextWeekday(DateTimeOffset currentDate, DayOfWeek day)
        {
            // Gives the days forward to the target weekday, in the range 0 to 6. For example,
            // Friday (5) to Monday (1) is (1 - 5 + 7) % 7 = 3, and the same weekday gives 0.
            var daysToAdd = ((int) day - (int) currentDate.DayOfWeek + 7) % 7;
            return currentDate.AddDays(daysToAdd);
        }


        /// <summary>
        /// Splits the entries into days after the current weekday, which sort first, and the rest,
        /// each sorted by DayOfWeek. The first later day therefore wins; otherwise the week wraps
        /// to the earliest listed day. For example, on Friday with Monday and Saturday entries it
        /// returns Saturday, and with only Monday it returns Monday. A null list gives null.
        /// </summary>
        public static DayWorkHours GetSoonOpenDayWorkHours(System.Collections.Generic.IEnumerable<DayWorkHours> workHours, DayOfWeek currentDayOfWeek)
        {
            if (workHours == null)
            {
                return null;
            }

            // Get closest opened day
            return workHours.OrderBy(x => x.Day).GroupBy(x => x.Day > currentDayOfWeek).OrderByDescending(x => x.Key).SelectMany(x => x.OrderBy(d => d.Day).Select(y => y)).FirstOrDefault();
        }


        /// <summary>
        /// Compares the day, month and year fields separately, joined by OR. For example, a store
        /// on the 31st and an order on the 1st of the next month is true through the month. A null
        /// order time gives false.
        /// </summary>
        public static bool IsOrderMovedToTheFutureDay(this StoreShortInfo storeInfo, DateTime? orderDateTime)
        {
            var storeCurrentDate = storeInfo.LocationDateTime;

            if (orderDateTime.HasValue)
                return storeCurrentDate.Day < orderDateTime.Value.Day
                   || storeCurrentDate.Month < orderDateTime.Value.Month
                   || storeCurrentDate.Year < orderDateTime.Value.Year;

            return false;
        }
    }
}
