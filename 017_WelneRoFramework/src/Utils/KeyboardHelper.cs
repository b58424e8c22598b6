/*
 * Activity extensions that show or hide the soft keyboard for whichever view currently holds
 * focus; each hiding path also clears that focus.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;

namespace WelneRo.Framework.Utils
{
    public static class KeyboardHelper
    {
        public static void HideKeyboard(this Activity activity)
        {
            var currentFocus = activity.CurrentFocus;
            if (currentFocus != null)
            {
                var imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(currentFocus.WindowToken, HideSoftInputFlags.None);
                currentFocus.ClearFocus();
            }
        }

        /// <summary>
        /// Returns true only when a down, move or up event lands outside the focused EditText and
        /// the keyboard was hidden; any other action, no focused EditText, or a touch inside it
        /// returns false and changes nothing.
        /// </summary>
        public static bool HideKeyboardIfTouchOutsideEditText(this Activity activity, MotionEvent ev)
        {
            var hideKeyboard = false;

            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.Down || ev.Action == MotionEventActions.Move)
            {
                var v = activity.CurrentFocus;
                if (v is EditText)
                {

                    var outRect = new Rect();
                    v.GetGlobalVisibleRect(outRect);
                    // Raw event coordinates are compared with the field's global visible
                    // rectangle, e.g. a tap at (10, 900) with the field at (0,100)-(720,200) falls
                    // outside, so the keyboard is hidden.
                    if (!outRect.Contains((int)ev.RawX, (int)ev.RawY))
                    {
                        var imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                        imm.HideSoftInputFromWindow(v.WindowToken, HideSoftInputFlags.None);
                        v.ClearFocus();
                        hideKeyboard = true;
                    }
                }
            }

            return hideKeyboard;
        }

        public static void ShowKeyboard(Activity activity)
        {
            var view = activity.CurrentFocus;
            if (view != null)
            {
                var imm = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                // The null-conditional skips the request when the service lookup yields null;
                // Implicit marks it as an implicit show request.
                imm?.ShowSoftInput(view, ShowFlags.Implicit);
            }
        }
    }
}
