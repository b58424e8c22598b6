using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>date time to tick value converter.</summary>
    public class DateTimeToTickValueConverter : ValueConverter<DateTime, long>
    {
        /// <summary>Performs conversion.</summary>
        ///
        /// <param name="value">      The value.</param>
        /// <param name="targetType"> Type of the target.</param>
        /// <param name="parameter">  The converter parameter.</param>
        /// <param name="culture">    The culture.</param>
        ///
        /// <returns>The result of the operation.</returns>
        protected override ConversionResult<long> Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            // The offset comes from the value's Kind: Utc uses zero, while Local and Unspecified
            // use the device's local offset. The result is Unix milliseconds, not .NET ticks.
            long timestamp = new DateTimeOffset(value).ToUnixTimeMilliseconds();
            return ConversionResult<long>.SetValue(timestamp);
        }
    }
}
