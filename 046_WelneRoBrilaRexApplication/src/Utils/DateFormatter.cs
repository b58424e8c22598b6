/*
 * Formats dates as text in month/day/year form, with an option that hides the year.
 */
using System.Globalization;
using System.Text.RegularExpressions;

namespace WelneRo.BrilaRex.Application.Utils
{
    public static class DateFormatter
    {
        public const string DateFormat = "MM/dd/yyyy";
        public const string Pattern = @"\d{4}";

        public static string FormatDate(System.DateTime date, string dateFormat = DateFormat)
        {
            // A fresh culture is created on each call, so setting its separator affects no other
            // code; a slash in the format string is replaced by the culture's date separator, and
            // here it is pinned to a slash.
            var cultureInfo = CultureInfo.CreateSpecificCulture("en-US");
            cultureInfo.DateTimeFormat.DateSeparator = "/";
            return date.ToString(dateFormat, cultureInfo);
        }

        public static string FormatDateWithSecureYear(System.DateTime date)
        {
            // In MM/dd/yyyy only the year has four digits in a row, so the \d{4} match replaces
            // just the year with ****.
            return Regex.Replace(FormatDate(date, DateFormat), Pattern, new MatchEvaluator(ReplaceString));
        }

        private static string ReplaceString(Match match)
        {
           return match.Value.Replace(match.Value, "****");
        }
    }
}
