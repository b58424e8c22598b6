/*
 * Fixed set of date patterns exposed as static instances; ToString returns the raw pattern for
 * DateFormatter.
 */
namespace WelneRo.Framework.Globalization.Formatters;

public sealed class DateFormat
{
    private readonly string _format;

    private DateFormat(string format)
    {
        _format = format;
    }

    public static DateFormat DayMonth { get; } = new DateFormat("MM/dd");
    public static DateFormat DayMonthYear { get; } = new DateFormat("MM/dd/yyyy");
    /// <summary>
    /// The asterisks are not format specifiers and are copied literally, so only month and day come
    /// from the date.
    /// </summary>
    public static DateFormat SecureDayMonthYear { get; } = new DateFormat("MM/dd/****");

    public override string ToString()
    {
        return _format;
    }
}
