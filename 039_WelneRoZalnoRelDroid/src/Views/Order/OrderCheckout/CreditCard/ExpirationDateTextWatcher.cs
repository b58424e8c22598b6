/*
 * Text watcher for a card expiration date field. After each edit it lets CardInfo decide whether
 * the text needs correcting and, if so, replaces the whole field with the corrected value.
 */
using Android.Text;
using WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout;
using Java.Lang;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.CreditCard
{
    public class ExpirationDateTextWatcher : Java.Lang.Object, Android.Text.ITextWatcher
    {
        public void AfterTextChanged(IEditable s)
        {
            // A cleared field is left alone.
            if (s.Length() == 0)
                return;

            // The replace re-enters this watcher, so the corrected text is checked once more.
            if (CardInfo.ShouldFixExpirationDate(s.ToString(), out var fixedCardNumber))
                s.Replace(0, s.Length(), fixedCardNumber);
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        { }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        { }
    }
}
