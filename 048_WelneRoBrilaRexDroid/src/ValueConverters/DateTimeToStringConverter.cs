/*
 * Binding converter that formats an optional date as text with the shared DateFormatter.
 */
namespace WelneRo.BrilaRex.Droid.ValueConverters
{
    using System;
    using System.Globalization;

    using FlexiMvvm.ValueConverters;

    using WelneRo.Framework.Globalization.Formatters;
    using WelneRo.Framework.Views.DatePicker;

    public class DateTimeToStringConverter : ValueConverter<DateTime?, string>
    {
        protected override ConversionResult<string> Convert(
            DateTime? value,
            Type targetType,
            object? parameter,
            CultureInfo? culture)
        {
            // The converter parameter picks the format. DatePickerMode.DayMonth gives day and
            // month only; any other mode, a null parameter or a non-mode parameter gives day,
            // month and year.
            var format = parameter is DatePickerMode mode
                ? mode == DatePickerMode.DayMonth ? DateFormat.DayMonth : DateFormat.DayMonthYear
                : DateFormat.DayMonthYear;
            // A null date becomes an empty string rather than null.
            string? item = value.HasValue
                ? DateFormatter.Format(
                    value.Value,
                    format)
                : string.Empty;

            return ConversionResult<string>.SetValue(item);
        }
    }
}
