using System;

namespace WelneRo.Framework.Views.DatePicker
{
    /// <summary>
    /// Carries the date chosen in a date picker together with the tag the picker was shown under.
    /// </summary>
    public class FrameworkPickerDateSetEventArgs : EventArgs
    {
        public FrameworkPickerDateSetEventArgs(string datePickerTag, DateTime date)
        {
            DatePickerTag = datePickerTag;
            Date = date;
        }

        public string DatePickerTag { get; }

        public DateTime Date { get; }
    }
}
