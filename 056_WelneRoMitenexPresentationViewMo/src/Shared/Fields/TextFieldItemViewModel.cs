using WelneRo.Framework.Views.TextInput;
using System;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.Fields
{
    /// <summary>
    /// Each setter raises PropertyChanged only when the value really changes, and compares strings
    /// ordinally.
    /// </summary>
    public class TextFieldItemViewModel : FieldItemViewModel
    {
        #region Fields

        private string _text;

        private TextInputKeyboardType _keyboardType;

        private bool _isSecure;

        /// <summary>
        /// By default, just set the max length to be equals <c>int.MaxValue</c> to allow infinity length.
        /// Here is definitely good would be to initialize the property with <c>null</c>.
        /// Unfortunatley, until the following bug https://github.com/xamarin/Xamarin.Forms/issues/10326 is fixed, we can't use nullable int?.
        /// </summary>
        private int _maxLength = int.MaxValue;

        /// <summary>
        /// Null means no character restriction is set.
        /// </summary>
        private char[] _allowedCharacters;

        private string _helperText;

        private string _errorMessage;

        #endregion

        #region Constructors

        public TextFieldItemViewModel(string key, string title)
            : base(key, title)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// The field item text.
        /// </summary>
        public string Text
        {
            get => _text;
            set
            {
                // An ordinal comparison. Going from null to an empty string counts as a change.
                if (String.Equals(_text, value, StringComparison.Ordinal))
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Specifies the type of keyboard to display.
        /// </summary>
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

        /// <summary>
        /// Characters are replaced with bullet characters so that they aren't readable.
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
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Maximum number of characters allowed in the field item.
        /// </summary>
        public int MaxLength
        {
            get => _maxLength;
            set
            {
                // int.MaxValue is the value for no limit. Setting it back to that value removes
                // the limit.
                if (_maxLength == value)
                {
                    return;
                }

                _maxLength = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Characters that can be inserted in the field item.
        /// </summary>
        public char[] AllowedCharacters
        {
            get => _allowedCharacters;
            set
            {
                // The comparison is by reference, so assigning a new array with the same
                // characters still counts as a change.
                if(Equals(AllowedCharacters, value))
                {
                    return;
                }

                _allowedCharacters = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// A helper text.
        /// </summary>
        public string HelperText
        {
            get => _helperText;
            set
            {
                if (String.Equals(_helperText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _helperText = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// An error message.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                // Null and an empty string are different values here, so switching between them
                // raises a change.
                if (String.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _errorMessage = value;
                RaisePropertyChanged();
            }
        }

        #endregion
    }
}
