/*
 * Two-way converter between nullable and plain DateTime that uses DateTime.MinValue to mean no
 * date. Convert turns null into MinValue, and ConvertBack turns MinValue back into null, so a null
 * value survives the round trip.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation
{
    public class NullableDateTimeToDateTimeValueConverter : ValueConverter<DateTime?, DateTime>
    {
        protected override ConversionResult<DateTime> Convert(
            DateTime? value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            return ConversionResult<DateTime>.SetValue(value ?? DateTime.MinValue);
        }

        protected override ConversionResult<DateTime?> ConvertBack(
            DateTime value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Only MinValue itself fails this test, so every other date passes through unchanged.
            var result = value > DateTime.MinValue ? value : (DateTime?)null;
            return ConversionResult<DateTime?>.SetValue(result);
        }
    }
}
