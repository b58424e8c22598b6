using WelneRo.Framework.Views.DatePicker;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields
{
    /// <summary>
    /// Defines a view model for representing a date field item.
    /// </summary>
    public class DateFieldItemViewModel : FieldItemViewModel
    {
        /// <summary>
        /// Holds the backing value for PickerMode; it starts at the enum's default until a caller
        /// sets it.
        /// </summary>
        private DatePickerMode _pickerMode;

        /// <summary>
        /// Gets the initial value.
        /// </summary>
        public System.DateTime InitialValue { get; }

        /// <summary>
        /// Create a new base field item view model instance.
        /// </summary>
        /// <param name="placeholder">The text that describes what the field is supposed to hold.</param>
        /// <param name="hint">The text that gives hint about what the field is supposed to hold.</param>
        /// <param name="initialValue"> The initial value. </param>
        public DateFieldItemViewModel(string placeholder, string hint, System.DateTime initialValue) : base(placeholder, hint)
        {
            // InitialValue is fixed at construction and is kept apart from Value, which starts as
            // null and so shows the empty state until a date is set.
            InitialValue = initialValue;
        }

        #region Properties

        private System.DateTime? _value;

        /// <summary>
        /// Gets the date. The empty state is represented by a <see langword="null"/> value.
        /// </summary>
        public System.DateTime? Value
        {
            get => _value;
            set
            {
                // Nullable.Equals treats two nulls as equal and compares dates only when both have
                // a value, so clearing an already empty field raises no change notification.
                if (System.Nullable.Equals(Value, value))
                {
                    return;
                }

                _value = value;
                RaisePropertyChanged(nameof(Value));
            }
        }

        private System.DateTime? _maxValue;

        /// <summary>
        /// Gets the maximum value. The empty state is represented by a <see langword="null"/> value.
        /// </summary>
        public System.DateTime? MaxValue
        {
            get => _maxValue;
            set
            {
                // Same rule as Value: null means no upper bound, and setting the same bound again
                // raises no notification.
                if (System.Nullable.Equals(MaxValue, value))
                {
                    return;
                }

                _maxValue = value;
                RaisePropertyChanged(nameof(MaxValue));
            }
        }

        private TextInputKeyboardType _keyboardType;

        /// <summary>
        /// Gets the type of keyboard.
        /// </summary>
        public TextInputKeyboardType KeyboardType
        {
            get => _keyboardType;
            set
            {
                // Every setter in this class returns early on an unchanged value so bound views
                // are not refreshed for no reason.
                if (_keyboardType == value)
                {
                    return;
                }

                _keyboardType = value;
                RaisePropertyChanged(nameof(KeyboardType));
            }
        }

        private bool _isSecure;

        /// <summary>
        /// Gets a value indicating whether the text is displayed in a way that the user input data are kept private.
        /// </summary>
        public bool IsSecure
        {
            get => _isSecure;
            set
            {
                if (_isSecure == value)
                {
                    return;
                }

                _isSecure = value;
                RaisePropertyChanged(nameof(IsSecure));
            }
        }

        private bool _isReadMode;

        /// <summary>
        /// Determines whether the field is in read mode (<see langword="true"/>) or in writing mode (<see langword="false"/>).
        /// </summary>
        public bool IsReadMode
        {
            get => _isReadMode;
            set
            {
                if (_isReadMode == value)
                {
                    return;
                }

                _isReadMode = value;
                RaisePropertyChanged(nameof(IsReadMode));
            }
        }

        /// <summary>
        /// Gets the picker mode.
        /// </summary>
        public DatePickerMode PickerMode
        {
            get => _pickerMode;
            set
            {
                // PickerMode is kept apart from KeyboardType so the view can choose between a
                // picker and typed input.
                if (_pickerMode == value)
                {
                    return;
                }

                _pickerMode = value;
                RaisePropertyChanged(nameof(PickerMode));
            }
        }
        #endregion
    }
}
