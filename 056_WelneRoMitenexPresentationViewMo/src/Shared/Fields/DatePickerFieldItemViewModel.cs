/*
 * Extends the text field item with a selectable date, an optional upper limit, a picker mode, and
 * a fixed initial date shown before any selection is made. Each settable property compares the new
 * value with the current one and raises a change notification only when they differ.
 */
using WelneRo.Framework.Views.DatePicker;
using System;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields
{
    public class DatePickerFieldItemViewModel : TextFieldItemViewModel
    {
        #region Fields

        private DateTime? _value;
        private DateTime? _maxValue;
        private DatePickerMode _pickerMode;

        #endregion

        #region Constructors

        /// <summary>
        /// InitialValue is non-nullable and is set only here, so the picker always has a date to
        /// open on, even while Value is null.
        /// </summary>
        public DatePickerFieldItemViewModel(string key, string title, DateTime initialValue)
            : base(key, title)
        {
            InitialValue = initialValue;
        }

        #endregion

        #region Properties

        /// <summary>
        /// A date picker selected value.
        /// </summary>
        public DateTime? Value
        {
            get => _value;
            set
            {
                // This is a nullable comparison: null equals null, so clearing an already empty
                // value raises nothing.
                if(Value == value)
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Setting this does not adjust Value; the two are stored independently.
        /// </summary>
        public DateTime? MaxValue
        {
            get => _maxValue;
            set
            {
                if (MaxValue == value)
                {
                    return;
                }

                _maxValue = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// An initial date picker value that is used when the value hasn't selected yet and the picker is shown.
        /// </summary>
        public DateTime InitialValue { get; }

        /// <summary>
        /// A date picker mode.
        /// </summary>
        public DatePickerMode PickerMode
        {
            get => _pickerMode;
            set
            {
                if(_pickerMode == value)
                {
                    return;
                }

                _pickerMode = value;
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
