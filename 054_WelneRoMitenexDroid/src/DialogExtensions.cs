/*
 * Hides a dialog's soft keyboard through the input method service, using the focused view's window
 * token, then drops that focus.
 */
using Android.App;
using Android.Content;
using Android.Views.InputMethods;

namespace WelneRo.Mitenex.Droid
{
    public static class DialogExtensions
    {
        public static void HideKeyboard(this Dialog dialog)
        {
            // With no focused view there is no window token, so the call does nothing.
            if (dialog.CurrentFocus != null)
            {
                InputMethodManager inputMethodManager = (InputMethodManager)dialog.Context.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(dialog.CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
                dialog.CurrentFocus.ClearFocus();
            }
        }
    }
}
