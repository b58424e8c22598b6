/*
 * Formats an optional calorie value as a whole number with invariant grouping, e.g. 1234.6 with
 * format "{0} kcal" gives "1,235 kcal"; a null value gives an empty string.
 */
using System;
using System.Globalization;

namespace WelneRo.Framework.Globalization.Formatters
{
    public static class CaloriesFormatter
    {
        public static string Format(double? calories, string format)
        {
            if (format == null) throw new ArgumentNullException(nameof(format));

            if (!calories.HasValue)
            {
                return string.Empty;
            }

            return string.Format(format, calories.Value.ToString("N0", CultureInfo.InvariantCulture));
        }
    }
}
