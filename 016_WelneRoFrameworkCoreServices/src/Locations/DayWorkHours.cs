using System;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Opening and closing time of a store for one weekday.
    /// </summary>
    public class DayWorkHours
    {
        public DayWorkHours(DayOfWeek day, TimeSpan openingTime, TimeSpan closingTime)
        {
            Day = day;
            OpeningTime = openingTime;
            ClosingTime = closingTime;
        }

        public DayOfWeek Day { get; private set; }

        public TimeSpan OpeningTime { get; private set; }

        public TimeSpan ClosingTime { get; private set; }
    }
}
