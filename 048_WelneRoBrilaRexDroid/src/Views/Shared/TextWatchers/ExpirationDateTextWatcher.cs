/*
 * Applies CardInfo.ShouldFixExpirationDate to expiry date input after each edit. When it returns
 * true, the whole text is replaced with the value it outputs.
 */
using Android.Runtime;
using Android.Text;
using Java.Interop;
using Java.Lang;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.PaymentMethods;
using System;

namespace WelneRo.BrilaRex.Droid.Views.Shared.TextWatchers
{
    public class ExpirationDateTextWatcher : Java.Lang.Object, ITextWatcher
    {
        private string _current = string.Empty;

        public void AfterTextChanged(IEditable s)
        {
            // Empty text is skipped, and so is this watcher's own last written value, which stops
            // the Replace below from repeating itself.
            if (s.Length() == 0 || s.ToString() == _current)
            {
                return;
            }

            if (CardInfo.ShouldFixExpirationDate(s.ToString(), out var formattedExpirationDate))
            {
                _current = formattedExpirationDate;
                s.Replace(0, s.Length(), formattedExpirationDate);
            }
        }

        public void BeforeTextChanged(ICharSequence s, int start, int count, int after)
        {
        }

        public void OnTextChanged(ICharSequence s, int start, int before, int count)
        {
        }
    }
}
