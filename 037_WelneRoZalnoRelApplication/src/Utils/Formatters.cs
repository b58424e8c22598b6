using System;
using System.Globalization;
using WelneRo.Framework.ApiClient.Platform.Api.Models;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Utils
{
    public static class PriceFormatter
    {
        public static string Format(double price) => WelneRo.Framework.Globalization.Formatters.PriceFormatter.Format(price);

        public static string FormatPrice(double price, string format = null) => WelneRo.Framework.Domain.Utils.PriceFormatter.FormatPrice(price, format);
    }

    public static class CardFormatter
    {
        public static string SecureCardNumberFormat(string cardNumber) => WelneRo.Framework.Domain.Utils.CardFormatter.SecureCardNumberFormat(cardNumber);
    }

    public static class DateFormatter
    {
        public static string FormatDate(DateTime date, string dateFormat) => date.ToString(dateFormat, CultureInfo.InvariantCulture);

        /// <summary>
        /// The date and the time of day put in the app's "date at time" form.
        /// </summary>
        public static string FormatDateAtTime(DateTime date) =>
            string.Format(Strings.DateFormatter_DateAtTime_Format, FormatDate(date, "MM/dd"), TimeFormatter.FormatToTime(date.TimeOfDay));
    }

    public static class TimeFormatter
    {
        private static readonly WelneRo.Framework.Domain.Utils.TimeFormatter Formatter = new WelneRo.Framework.Domain.Utils.TimeFormatter();

        public static string FormatToTime(TimeSpan time) => Formatter.FormatToTime(time);

        /// <summary>
        /// The platform numbers days from Sunday = 0, as <see cref="DayOfWeek"/> does.
        /// </summary>
        public static DayOfWeek ConvertToDayOfWeek(int dayOfWeek) => (DayOfWeek)dayOfWeek;
    }

    public static class StringFormatter
    {
        /// <summary>
        /// Replaces every character but the last <paramref name="visibleCount"/> with <paramref name="replacement"/>.
        /// </summary>
        public static string HideAllButLastDigits(string value, int visibleCount, string replacement)
        {
            if (string.IsNullOrEmpty(value) || value.Length <= visibleCount)
            {
                return value;
            }

            var hiddenCount = value.Length - visibleCount;
            return string.Concat(System.Linq.Enumerable.Repeat(replacement, hiddenCount)) + value.Substring(hiddenCount);
        }
    }

    public static class DateTimeOffsetUtils
    {
        /// <summary>
        /// The location's wall-clock time, with its offset dropped.
        /// </summary>
        public static DateTime TreatAsLocalTime(DateTimeOffset dateTimeOffset) => dateTimeOffset.DateTime;
    }

    public static class DollarPercentConverter
    {
        public static double ConvertPercentToDollars(double percent, double subtotal) => Math.Round(subtotal * percent / 100, 2);

        /// <summary>
        /// A zero subtotal gives 0 percent.
        /// </summary>
        public static double ConvertDollarsToPercent(double dollars, double subtotal) => subtotal == 0 ? 0 : dollars / subtotal * 100;
    }

    public static class CustomDateExtensions
    {
        /// <summary>
        /// The date when day, month and year are all given, otherwise null.
        /// </summary>
        public static DateTime? ToDateTime(this ICustomDate date) =>
            date?.Day is int day && date.Month is int month && date.Year is int year
                ? new DateTime(year, month, day)
                : (DateTime?)null;
    }

    public static class CustomDateToStringFormatter
    {
        /// <summary>
        /// The date in month/day form, with the year after a slash when it is known.
        /// </summary>
        public static string ToFormattedDate(WelneRo.ZalnoRel.Application.Services.User.CustomDate date) =>
            date.Year.HasValue
                ? string.Format(CultureInfo.InvariantCulture, "{0:00}/{1:00}/{2:0000}", date.Month, date.Day, date.Year)
                : string.Format(CultureInfo.InvariantCulture, "{0:00}/{1:00}", date.Month, date.Day);
    }
}
