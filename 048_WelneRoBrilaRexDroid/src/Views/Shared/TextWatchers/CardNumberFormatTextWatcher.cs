/*
 * Reformats card number input after each edit. The text, separator, maximum separator count and
 * segment length go to CardFormatter.ShouldFormatCardNumber, and when it returns true the whole
 * text is replaced with its output.
 */
using Android.Runtime;
using Android.Text;
using Java.Interop;
using Java.Lang;
using WelneRo.BrilaRex.Application.Utils;
using System;

namespace WelneRo.BrilaRex.Droid.Views.Shared.TextWatchers
{
    public class CardNumberFormatTextWatcher : Java.Lang.Object, ITextWatcher
    {
        private readonly char _separator;
        private readonly int _separatorsMaxCount;
        private readonly int _segmentLength;

        /// <summary>
        /// Holds the last text this watcher wrote, so seeing it again means the change came from
        /// its own Replace call.
        /// </summary>
        private string _current = string.Empty;

        public CardNumberFormatTextWatcher(char separator, int separatorsMaxCount, int segmentLength)
        {
            _separator = separator;
            _separatorsMaxCount = separatorsMaxCount;
            _segmentLength = segmentLength;
        }

        public void AfterTextChanged(IEditable s)
        {
            // Replace fires AfterTextChanged again with the formatted text. That text equals
            // _current, so the call returns here and the recursion ends.
            if (s.Length() == 0 || s.ToString() == _current)
            {
                return;
            }

            if (CardFormatter.ShouldFormatCardNumber(s.ToString(), _separator, _separatorsMaxCount, _segmentLength, out var formattedCardNumber))
            {
                _current = formattedCardNumber;
                s.Replace(0, s.Length(), formattedCardNumber);
            }
        }

        /// <summary>
        /// Left empty; ITextWatcher requires this member.
        /// </summary>
        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
