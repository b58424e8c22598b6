using System;

namespace WelneRo.Framework.Views.DatePicker
{
    /// <summary>
    /// A screen that relays the dates chosen in its date pickers to the fields that opened them.
    /// </summary>
    public interface IFrameworkDatePickerHost
    {
        event EventHandler<FrameworkPickerDateSetEventArgs> PickerDateSet;
    }
}
