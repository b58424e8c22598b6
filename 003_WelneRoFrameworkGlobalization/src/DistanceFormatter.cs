/*
 * Turns an optional distance into text through a resource format string, unless the caller
 * supplies a non-blank format of its own.
 */
using WelneRo.Framework.Resources;
using System.Globalization;

namespace WelneRo.Framework.Globalization
{
    public static class DistanceFormatter
    {
        public static string FormatDistance(double? distance, string? distanceFormat = null)
        {
            if (string.IsNullOrWhiteSpace(distanceFormat))
            {
                distanceFormat = Strings.Locations_DistanceFormat_Text;
            }
            if (distance != null)
            {
                // Invariant "F" yields two decimals with a period, so 3.456 becomes "3.46".
                return string.Format(distanceFormat, distance.Value.ToString("F", CultureInfo.InvariantCulture));
            }
            // A null distance gives an empty string even when a format is supplied.
            return string.Empty;
        }
    }
}
