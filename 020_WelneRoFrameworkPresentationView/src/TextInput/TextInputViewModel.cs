using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// State of one text field: its text, hint, helper and error texts, keyboard, mask and the
    /// commands the field raises. Each setter raises PropertyChanged only when the value changes.
    /// </summary>
    public class TextInputViewModel : ViewModel
    {
        private string _text;
        private string _hint;
        private string _helperText;
        private string _errorMessage;
        private bool _isReadOnly;
        private bool _isSecure;
        private int _counterMaxLength = int.MaxValue;
        private TextInputKeyboardType _keyboardType;
        private char[] _allowedCharacters;
        private Command<string> _focusChangeCommand;
        private Command _command;

        public TextInputViewModel(string key, string hint = null, TextInputMask mask = TextInputMask.None)
        {
            Key = key;
            _hint = hint;
            Mask = mask;
        }

        /// <summary>
        /// Name of the field; validation errors and focus changes are keyed by it.
        /// </summary>
        public string Key { get; }

        public TextInputMask Mask { get; }

        public string Text
        {
            get => _text;
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                {
                    return;
                }

                _text = value;
                RaisePropertyChanged(nameof(Text));
            }
        }

        public string Hint
        {
            get => _hint;
            set
            {
                if (string.Equals(_hint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _hint = value;
                RaisePropertyChanged(nameof(Hint));
            }
        }

        public string HelperText
        {
            get => _helperText;
            set
            {
                if (string.Equals(_helperText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _helperText = value;
                RaisePropertyChanged(nameof(HelperText));
            }
        }

        /// <summary>
        /// Null means the field shows no error.
        /// </summary>
        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                if (string.Equals(_errorMessage, value, StringComparison.Ordinal))
                {
                    return;
                }

                _errorMessage = value;
                RaisePropertyChanged(nameof(ErrorMessage));
            }
        }

        public bool IsReadOnly
        {
            get => _isReadOnly;
            set
            {
                if (_isReadOnly == value)
                {
                    return;
                }

                _isReadOnly = value;
                RaisePropertyChanged(nameof(IsReadOnly));
            }
        }

        /// <summary>
        /// Hides the typed characters on screen; Text keeps the real value.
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

        /// <summary>
        /// int.MaxValue (the default) means no limit and no character counter.
        /// </summary>
        public int CounterMaxLength
        {
            get => _counterMaxLength;
            set
            {
                if (_counterMaxLength == value)
                {
                    return;
                }

                _counterMaxLength = value;
                RaisePropertyChanged(nameof(CounterMaxLength));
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
                RaisePropertyChanged(nameof(KeyboardType));
            }
        }

        /// <summary>
        /// Null means any character may be typed.
        /// </summary>
        public char[] AllowedCharacters
        {
            get => _allowedCharacters;
            set
            {
                if (Equals(_allowedCharacters, value))
                {
                    return;
                }

                _allowedCharacters = value;
                RaisePropertyChanged(nameof(AllowedCharacters));
            }
        }

        /// <summary>
        /// Runs with the field's Key when the field gains or loses focus.
        /// </summary>
        public Command<string> FocusChangeCommand
        {
            get => _focusChangeCommand;
            set
            {
                if (Equals(_focusChangeCommand, value))
                {
                    return;
                }

                _focusChangeCommand = value;
                RaisePropertyChanged(nameof(FocusChangeCommand));
            }
        }

        /// <summary>
        /// Runs when the field's trailing button is tapped.
        /// </summary>
        public Command Command
        {
            get => _command;
            set
            {
                if (Equals(_command, value))
                {
                    return;
                }

                _command = value;
                RaisePropertyChanged(nameof(Command));
            }
        }
    }
}
