/*
 * Holds the state of one text input field (its value, keyboard type, secure and read modes and an
 * optional character limit) on top of the FieldItemViewModel base. Each setter stores a new value
 * and calls the base's RaisePropertyChanged, but returns early when the value is unchanged.
 */
using System;
using WelneRo.Framework.Views.TextInput;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.Fields
{
    public class TextFieldItemViewModel : FieldItemViewModel
    {
        private string _value;
        private TextInputKeyboardType _keyboardType;
        private bool _isSecure;
        private bool _isReadMode;
        private int? _maxCaracters;

        /// <summary>
        /// Placeholder and hint are passed to the base constructor unchanged, and hint is null when
        /// omitted.
        /// </summary>
        public TextFieldItemViewModel(string placeholder, string hint = null) :
            base(placeholder, hint)
        {
        }

        public string Value
        {
            get => _value;
            set
            {
                // Ordinal comparison is case-sensitive: "abc" to "ABC" raises a change, two nulls
                // count as equal, and null to "" raises one.
                if (string.Equals(_value, value, StringComparison.Ordinal))
                {
                    return;
                }

                _value = value;

                RaisePropertyChanged();
            }
        }

        public TextInputKeyboardType KeyboardType
        {
            get => _keyboardType;
            set
            {
                if (_keyboardType == value)
                {
                    return;
                }

                _keyboardType = value;

                RaisePropertyChanged();
            }
        }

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

                RaisePropertyChanged();
            }
        }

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

                RaisePropertyChanged();
            }
        }

        public int? MaxCaracters
        {
            get => _maxCaracters;
            set {

                // The static Equals treats two nulls as equal, so only real changes raise, such as
                // 10 to null.
                if (Equals(MaxCaracters, value))
                {
                    return;
                }

                _maxCaracters = value;

                RaisePropertyChanged();
            }
        }
    }
}
