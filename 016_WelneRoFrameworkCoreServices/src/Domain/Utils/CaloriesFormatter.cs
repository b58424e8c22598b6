using System;

namespace WelneRo.Framework.Domain.Utils
{
    /// <summary>
    /// Formats calories for display, e.g. 1234.6 as "1,235 Cal"; a difference carries its sign,
    /// e.g. 120 as "+120 Cal" and -30 as "-30 Cal". A missing value gives an empty text.
    /// </summary>
    public static class CaloriesFormatter
    {
        private const string DefaultFormat = "{0} Cal";

        /// <summary>
        /// With a format the formatted calories are put in its {0} place.
        /// </summary>
        public static string FormatCalories(double? calories, string format = null)
        {
            return Globalization.Formatters.CaloriesFormatter.Format(calories, format ?? DefaultFormat);
        }

        public static string FormatCaloriesDifference(double? calories, string format = null)
        {
            if (!calories.HasValue)
            {
                return string.Empty;
            }

            var sign = calories.Value > 0 ? "+" : calories.Value < 0 ? "-" : string.Empty;
            var magnitude = Globalization.Formatters.CaloriesFormatter.Format(Math.Abs(calories.Value), "{0}");

            return string.Format(format ?? DefaultFormat, sign + magnitude);
        }
    }
}
