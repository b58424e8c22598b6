/*
 * Named custom date and time format strings, exposed as shared instances that DateFormatter passes
 * to DateTime.ToString.
 */
namespace WelneRo.Framework.Globalization
{
    public class DateFormat
    {
        public static DateFormat ShortDate { get; } = new DateFormat("MM/dd/yyyy");
        /// <summary>
        /// Asterisks are not format specifiers, so the year prints as four literal asterisks.
        /// </summary>
        public static DateFormat SecureShortDate { get; } = new DateFormat("MM/dd/****");
        public static DateFormat FullDateShortTime { get; } = new DateFormat("dddd, MM/dd 'at' hh:mm tt");

        private readonly string _format;

        private DateFormat(string format)
        {
            _format = format;
        }

        public override string ToString()
        {
            return _format;
        }
    }
}
