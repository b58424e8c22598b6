/*
 * Hides or shows the soft keyboard for whichever view has focus in an activity, using the
 * InputMethodManager system service. The touch variant takes a motion event and closes the
 * keyboard only when a focused EditText is touched outside its on-screen bounds.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace WelneRo.Mitenex.Droid.Utils
{
    public static class KeyboardHelper
    {
        public static void HideKeyboard(Activity activity)
        {
            var view = activity.CurrentFocus;
            // With no focused view there is no window token to hide against, so the call does
            // nothing.
            if (view != null)
            {
                var inputMethodManager = (InputMethodManager) activity.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
                view.ClearFocus();
            }
        }

        public static bool HideKeyboardIfTouchOutsideEditText(Activity activity, MotionEvent ev)
        {
            var isKeyboardHidden = false;

            if (ev.Action == MotionEventActions.Up ||
                ev.Action == MotionEventActions.Down ||
                ev.Action == MotionEventActions.Move)
            {
                var view = activity.CurrentFocus;
                if (view is EditText)
                {
                    var rect = new Rect();
                    view.GetGlobalVisibleRect(rect);
                    // RawX and RawY are screen coordinates, the same space as the global visible
                    // rect. For example, a tap at (500, 1200) hides the keyboard when the EditText
                    // spans y 300 to 400.
                    if (!rect.Contains((int) ev.RawX, (int) ev.RawY))
                    {
                        var inputMethodManager = (InputMethodManager) activity.GetSystemService(Context.InputMethodService);
                        inputMethodManager.HideSoftInputFromWindow(view.WindowToken, 0);
                        view.ClearFocus();
                        isKeyboardHidden = true;
                    }
                }
            }

            // True tells the caller that this event hid the keyboard.
            return isKeyboardHidden;
        }

        public static void ShowKeyboard(Activity activity)
        {
            var view = activity.CurrentFocus;
            if (view != null)
            {
                var inputMethodManager = (InputMethodManager) activity.GetSystemService(Context.InputMethodService);
                // The Implicit flag marks this as a request that was not made explicitly by the
                // user.
                inputMethodManager.ShowSoftInput(view, ShowFlags.Implicit);
            }
        }
    }
}
