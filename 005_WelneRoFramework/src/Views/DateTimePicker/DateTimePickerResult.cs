/*
 * Packs the date and time the user picked into the Result bundle, so the picker's caller receives
 * it on back navigation.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views.DateTimePicker
{
    public sealed class DateTimePickerResult : Result
    {
        public DateTimePickerResult(DateTime selectedDate)
        {
            SelectedDate = selectedDate;
        }

        public DateTime SelectedDate
        {
            // A missing key reads back as default(DateTime).
            get => Bundle.GetDateTime(default, nameof(SelectedDate));
            private set => Bundle.SetDateTime(value, nameof(SelectedDate));
        }
    }
}
