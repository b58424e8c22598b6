/*
 * Binds a DateTime as its date part only, dropping the time of day: for example 14:30 on a given
 * day becomes midnight of that same day.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;

    public sealed class DateTimeDayConverter : ValueConverter<DateTime, DateTime>
    {
        protected override ConversionResult<DateTime> Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConversionResult<DateTime>.SetValue(value.Date);
        }
    }
}
