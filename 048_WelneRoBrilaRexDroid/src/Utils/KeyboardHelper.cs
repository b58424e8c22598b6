/*
 * Shows and hides the soft keyboard for an activity's focused view through the InputMethodManager
 * system service. HideKeyboardIfTouchOutsideEditText takes a touch event and, when the touch lands
 * outside the focused EditText, hides the keyboard and clears focus.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using System;

    using Android.Graphics;
    using Android.Views;
    using Android.Views.InputMethods;
    using Android.Widget;

    using Plugin.CurrentActivity;

    using Activity = Android.App.Activity;
    using Context = Android.Content.Context;

    public static class KeyboardHelper
    {
        public static void HideKeyboard(Activity activity)
        {
            // With nothing focused there is no window token to hide the keyboard from, so the
            // method returns early.
            View view = activity.CurrentFocus;

            if (view is null)
            {
                return;
            }

            if (activity.GetSystemService(Context.InputMethodService) is InputMethodManager imm)
            {
                imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
            }

            // Focus is cleared even when the input service can't be obtained.
            view.ClearFocus();
        }

        public static bool HideKeyboardIfTouchOutsideEditText(Activity activity, MotionEvent ev)
        {
            var status = false;

            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.Down || ev.Action == MotionEventActions.Move)
            {
                var view = activity.CurrentFocus;
                if (view is EditText)
                {
                    var rect = new Rect();
                    view.GetGlobalVisibleRect(rect);
                    // RawX and RawY are screen coordinates, the same space as the global visible
                    // rect. Example: with the field at y 100–200, a touch at y 500 hides the
                    // keyboard and returns true.
                    if (!rect.Contains((int)ev.RawX, (int)ev.RawY))
                    {
                        if (activity.GetSystemService(Context.InputMethodService) is InputMethodManager imm)
                        {
                            imm.HideSoftInputFromWindow(view.WindowToken, HideSoftInputFlags.None);
                        }

                        view.ClearFocus();

                        status = true;
                    }
                }
            }

            return status;
        }

        public static void ShowKeyboard(Activity activity)
        {
            View view = activity.CurrentFocus;

            if (view is null)
            {
                return;
            }

            if (activity.GetSystemService(Context.InputMethodService) is InputMethodManager imm)
            {
                // Implicit marks this as a request the user did not make directly, so the system
                // may decline to show the keyboard.
                imm.ShowSoftInput(view, ShowFlags.Implicit);
            }
        }
    }
}
