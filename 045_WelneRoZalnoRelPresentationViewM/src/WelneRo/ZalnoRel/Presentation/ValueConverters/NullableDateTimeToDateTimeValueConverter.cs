/*
 * Lets a nullable date bind to a control that needs a concrete DateTime, showing a missing date as
 * DateTime.MinValue. Converting back yields a non-null value, so a date that started as null
 * returns as MinValue rather than null.
 */
namespace WelneRo.ZalnoRel.Presentation.ValueConverters
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;

    public class NullableDateTimeToDateTimeValueConverter : ValueConverter<DateTime?, DateTime>
    {
        protected override ConversionResult<DateTime> Convert(
            DateTime? value,
            Type targetType,
            object? parameter,
            CultureInfo culture) => ConversionResult<DateTime>.SetValue(value ?? DateTime.MinValue);

        protected override ConversionResult<DateTime?> ConvertBack(
            DateTime value,
            Type targetType,
            object? parameter,
            CultureInfo culture) => ConversionResult<DateTime?>.SetValue(value);
    }
}
