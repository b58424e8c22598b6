/*
 * Formats phone number input through PhoneNumberFormatter.TryFormatPhoneNumber and rejects edits
 * that insert non-digit characters. OnTextChanged checks only the inserted characters and sets a
 * flag. AfterTextChanged reads that flag and restores the last accepted text before it formats.
 */
using Android.Runtime;
using Android.Text;
using Java.Interop;
using Java.Lang;
using WelneRo.BrilaRex.Application.Utils;
using System;

namespace WelneRo.BrilaRex.Droid.Views.Shared.TextWatchers
{
    internal class PhoneNumberTextWatcher : Java.Lang.Object, ITextWatcher
    {
        /// <summary>
        /// Last text accepted or written; the first non-empty text seeds it.
        /// </summary>
        private string _current = string.Empty;
        private bool _isChangeContainsNonDigintCharacter;

        public void AfterTextChanged(IEditable s)
        {
            if (s.Length() == 0 || s.ToString() == _current)
            {
                return;
            }

            if (string.IsNullOrEmpty(_current))
            {
                _current = s.ToString();
            }
            else if (_isChangeContainsNonDigintCharacter)
            {
                s.Replace(0, s.Length(), _current);
            }

            if (PhoneNumberFormatter.TryFormatPhoneNumber(s.ToString(), out var formattedPhoneNumber))
            {
                _current = formattedPhoneNumber;
                s.Replace(0, s.Length(), formattedPhoneNumber);
            }
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
            _isChangeContainsNonDigintCharacter = false;
            // Checks only the count characters inserted at start. A deletion has count 0, so the
            // flag stays false and deletions are never reverted, while pasting "12a" stops at the
            // letter and sets the flag.
            for (var i = start; i < start + count; i++)
            {
                var symbol = s.CharAt(i);
                if (!Character.IsDigit(symbol))
                {
                    _isChangeContainsNonDigintCharacter = true;
                    break;
                }
            }
        }
    }
}
