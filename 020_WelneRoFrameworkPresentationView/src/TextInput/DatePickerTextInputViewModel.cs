using System;
using WelneRo.Framework.Views.DatePicker;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Text field whose value is picked from a calendar rather than typed.
    /// </summary>
    public class DatePickerTextInputViewModel : TextInputViewModel
    {
        private DateTime? _value;
        private DateTime _initialValue;
        private DateTime _maxValue = DateTime.MaxValue;
        private DatePickerMode _pickerMode;

        public DatePickerTextInputViewModel(string key, string hint = null)
            : base(key, hint)
        {
        }

        /// <summary>
        /// Null when no date has been picked.
        /// </summary>
        public DateTime? Value
        {
            get => _value;
            set
            {
                if (_value == value)
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }

        /// <summary>
        /// Date the calendar opens at while no value is set.
        /// </summary>
        public DateTime InitialValue
        {
            get => _initialValue;
            set
            {
                if (_initialValue == value)
                {
                    return;
                }

                _initialValue = value;
                RaisePropertyChanged(nameof(InitialValue));
            }
        }

        /// <summary>
        /// Latest date the calendar allows.
        /// </summary>
        public DateTime MaxValue
        {
            get => _maxValue;
            set
            {
                if (_maxValue == value)
                {
                    return;
                }

                _maxValue = value;
                RaisePropertyChanged(nameof(MaxValue));
            }
        }

        public DatePickerMode PickerMode
        {
            get => _pickerMode;
            set
            {
                if (_pickerMode == value)
                {
                    return;
                }

                _pickerMode = value;
                RaisePropertyChanged(nameof(PickerMode));
            }
        }
    }
}
