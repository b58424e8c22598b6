/*
 * Keeps a two-button radio group and a TimeInfo.Kind in step. The scheduled button stands for
 * Later and the ASAP button stands for everything else, in both directions.
 */
using System;
using System.Globalization;
using FlexiMvvm.ValueConverters;
using WelneRo.ZalnoRel.Application.Services.Order;

namespace WelneRo.ZalnoRel.Droid.ValueConverters
{
    public class TimeModeToCheckedRadioGroupValueConverter : ValueConverter<TimeInfo.Kind, int>
    {
        protected override ConversionResult<int> Convert(
            TimeInfo.Kind value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // ASAP is the starting choice, so any kind other than Later, not only Asap, checks the
            // ASAP button.
            var option = Resource.Id.iScheduleTimePicker_rb_asap;

            if (value == TimeInfo.Kind.Later)
            {
                option = Resource.Id.iScheduleTimePicker_rb_scheduled;
            }

            return ConversionResult<int>.SetValue(option);
        }

        protected override ConversionResult<TimeInfo.Kind> ConvertBack(
            int value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            // Any id other than the scheduled button reads back as Asap. That includes the ASAP
            // button and any id that belongs to neither button.
            var input = TimeInfo.Kind.Asap;

            if (value == Resource.Id.iScheduleTimePicker_rb_scheduled)
            {
                input = TimeInfo.Kind.Later;
            }

            return ConversionResult<TimeInfo.Kind>.SetValue(input);
        }
    }
}
