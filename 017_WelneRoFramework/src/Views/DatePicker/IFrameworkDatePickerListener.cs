using System;

namespace WelneRo.Framework.Views.DatePicker
{
    /// <summary>
    /// Receives the date chosen in a <see cref="FrameworkDatePickerFragment"/>.
    /// </summary>
    public interface IFrameworkDatePickerListener
    {
        void OnPickerDateSet(string datePickerTag, DateTime date);
    }
}
