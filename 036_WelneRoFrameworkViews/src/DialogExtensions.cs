/*
 * Hides the soft keyboard for whichever view has focus in a dialog, then clears that focus; a
 * dialog with no focused view is left untouched.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;
using FlexiMvvm;
using FlexiMvvm.Views;
using System;

namespace WelneRo.Framework.Views
{
    public static class DialogExtensions
    {
        public static void HideKeyboard(this Dialog dialog)
        {
            if (dialog is null)
            {
                throw new ArgumentNullException(nameof(dialog));
            }

            if (dialog.CurrentFocus is object)
            {
                ((InputMethodManager)dialog.Context.GetSystemService(Context.InputMethodService))
                    .HideSoftInputFromWindow(dialog.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);

                // Focus is cleared only after its window token has been used to hide the keyboard.
                dialog.CurrentFocus.ClearFocus();
            }
        }
    }
}
