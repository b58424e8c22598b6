/*
 * Converts a DateTime to Unix milliseconds. DateTimeOffset treats a UTC value as offset zero and
 * any other Kind as local time before converting.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;

    public sealed class DateTimeTickValueConverter : ValueConverter<DateTime, long>
    {
        protected override ConversionResult<long> Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConversionResult<long>.SetValue(new DateTimeOffset(value).ToUnixTimeMilliseconds());
        }
    }
}
