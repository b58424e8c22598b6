/*
 * Carries the date-time picker's opening values to its view model. Each value is kept in the base
 * Parameters bundle under its own property name rather than in a field, so the getters read back
 * whatever the bundle holds.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views.DateTimePicker
{
    public sealed class DateTimePickerParameters : Parameters
    {
        /// <summary>
        /// Values are stored exactly as passed.
        /// </summary>
        public DateTimePickerParameters(DateTime currentDate, DateTime minimumDate, DateTime maximumDate, int minuteInterval)
        {
            CurrentDate = currentDate;
            MinimumDate = minimumDate;
            MaximumDate = maximumDate;
            MinuteInterval = minuteInterval;
        }

        public DateTime CurrentDate
        {
            // A key missing from the bundle reads back as default(DateTime).
            get => Bundle.GetDateTime(default, nameof(CurrentDate));
            private set => Bundle.SetDateTime(value, nameof(CurrentDate));
        }

        public DateTime MinimumDate
        {
            get => Bundle.GetDateTime(default, nameof(MinimumDate));
            private set => Bundle.SetDateTime(value, nameof(MinimumDate));
        }

        public DateTime MaximumDate
        {
            get => Bundle.GetDateTime(default, nameof(MaximumDate));
            private set => Bundle.SetDateTime(value, nameof(MaximumDate));
        }

        public int MinuteInterval
        {
            // A missing value reads back as 0, and Initialize copies it over the view model's
            // starting value of 1.
            get => Bundle.GetInt(0, nameof(MinuteInterval));
            private set => Bundle.SetInt(value, nameof(MinuteInterval));
        }
    }
}
