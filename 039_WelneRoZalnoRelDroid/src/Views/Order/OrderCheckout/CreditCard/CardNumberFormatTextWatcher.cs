/*
 * Text watcher for a card number field. After each edit it asks CardInfo whether the whole text
 * needs correcting and, if so, swaps in the corrected string in one replace.
 */
using Android.Text;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using Java.Lang;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.CreditCard
{
    public class CardNumberFormatTextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
    {
        private readonly char _separator;
        private readonly int _separatorsMaxCount;
        private readonly int _segmentLength;

        public CardNumberFormatTextWatcher(char separator, int separatorsMaxCount, int segmentLength)
        {
            _separator = separator;
            _separatorsMaxCount = separatorsMaxCount;
            _segmentLength = segmentLength;
        }

        public void AfterTextChanged(IEditable s)
        {
            // Empty text is skipped so CardInfo is never asked about a cleared field.
            if (s.Length() == 0)
                return;

            // Replacing the editable re-enters this watcher, so the corrected value is itself
            // checked again before the edit settles.
            if (CardInfo.ShouldFixCardNumber(s.ToString(), out var fixedCardNumber))
                s.Replace(0, s.Length(), fixedCardNumber);
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        { }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        { }
    }
}
