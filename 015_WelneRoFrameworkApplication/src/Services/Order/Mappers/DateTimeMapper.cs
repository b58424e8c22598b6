/*
 * Parses order date strings in one of two exact invariant-culture formats, minutes without a zone
 * or seconds with a zone suffix, and returns false instead of throwing on any other input.
 */
namespace WelneRo.Framework.Application.Services.Order.Mappers
{
    using System;
    using System.Globalization;

    public static class DateTimeMapper
    {
        private const string TimeFormatZoneless = "yyyy-MM-ddTHH:mm";
        private const string PickupTimeFormatUtc = "yyyy-MM-ddTHH:mm:ssK";

        public static bool TryGetDateTime(string dateTimeString, out DateTime dateTime)
        {
            // AssumeLocal makes a zoneless value local time; a value with a zone suffix is
            // converted to local time.
            return DateTime.TryParseExact(
                dateTimeString,
                new[] { TimeFormatZoneless, PickupTimeFormatUtc },
                CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeLocal,
                out dateTime);
        }
    }
}
