/*
 * Converts a DateTime to its time of day, the TimeSpan form that FrameworkTimePicker.SetTime
 * takes; for example 14:30:15 on any day gives 14:30:15.
 */
namespace WelneRo.Framework.Views.DateTimePicker
{
    using System;
    using System.Globalization;
    using FlexiMvvm.ValueConverters;

    public sealed class DateTimeTimeSpanConverter : ValueConverter<DateTime, TimeSpan>
    {
        protected override ConversionResult<TimeSpan> Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return ConversionResult<TimeSpan>.SetValue(value.TimeOfDay);
        }
    }
}
