/*
 * Text watcher that replaces an edit field's content with its phone number format after each
 * change, using PhoneNumberFormatter.
 */
using System;
using Android.Text;
using WelneRo.ZalnoRel.Common.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.TextWatchers
{
    internal class PhoneNumberTextWatcher : Java.Lang.Object, ITextWatcher
    {
        private string _current = string.Empty;

        public void AfterTextChanged(IEditable? s)
        {
            if (s!.Length() == 0 || s.ToString() == _current)
            {
                return;
            }

            // When formatting fails, the text stays as typed and _current keeps its old value.
            // Empty text is never passed to the formatter.
            if (!PhoneNumberFormatter.TryFormatPhoneNumber(s.ToString()!, out var formattedText))
            {
                return;
            }

            _current = formattedText;
            s.Replace(0, s.Length(), formattedText);
        }

        public void BeforeTextChanged(Java.Lang.ICharSequence? s, int start, int count, int after)
        {
        }

        public void OnTextChanged(Java.Lang.ICharSequence? s, int start, int before, int count)
        {
        }
    }
}
