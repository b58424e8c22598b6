/*
 * Lets sets and LINQ operators such as Distinct treat day work hours with the same three values as
 * duplicates. GetHashCode combines the same three fields that Equals compares, so equal entries
 * always hash alike. Null hashes to 0 and equals only null.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Two day work hours are equal when day, opening and closing time all match.
    /// </summary>
    public class DayWorkHoursEqualityComparer : IEqualityComparer<DayWorkHours>
    {
        public bool Equals(DayWorkHours first, DayWorkHours second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            if (first is null || second is null)
            {
                return false;
            }

            return first.Day == second.Day
                && first.OpeningTime == second.OpeningTime
                && first.ClosingTime == second.ClosingTime;
        }

        public int GetHashCode(DayWorkHours dayWorkHours)
        {
            return dayWorkHours == null
                ? 0
                : (dayWorkHours.Day, dayWorkHours.OpeningTime, dayWorkHours.ClosingTime).GetHashCode();
        }
    }
}
