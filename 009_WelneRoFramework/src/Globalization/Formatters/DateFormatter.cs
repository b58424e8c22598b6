/*
 * Formats a date with a DateFormat pattern in the current culture, where "/" stands for that
 * culture's date separator, so output may read "03.15" instead of "03/15".
 */
using System;
using System.Globalization;

namespace WelneRo.Framework.Globalization.Formatters;

public static class DateFormatter
{
    public static string Format(DateTime date, DateFormat format)
    {
        return date.ToString(format.ToString(), CultureInfo.CurrentCulture);
    }
}
