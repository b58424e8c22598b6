/*
 * Formats an optional date for display by passing the month-and-day pattern MM/dd to
 * DateFormatter; a missing date becomes an empty string rather than null, leaving the bound text
 * blank.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;
    using WelneRo.ZalnoRel.Application.Utils;

    public class DateTimeToStringConverter : ValueConverter<DateTime?, string>
    {
        protected override ConversionResult<string> Convert(DateTime? value,
            Type targetType,
            object? parameter,
            CultureInfo culture) =>
            ConversionResult<string>.SetValue(value.HasValue
                ? DateFormatter.FormatDate(value.Value, "MM/dd")
                : string.Empty);
    }
}
