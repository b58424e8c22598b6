/*
 * Shows and hides the soft keyboard for whichever view currently has focus in an activity.
 * HideKeyboardIfTouchOutsideEditText is the touch-driven variant. When a focused EditText is
 * touched outside its visible area, it hides the keyboard, clears focus and returns true;
 * otherwise it returns false.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using FlexiMvvm;
using WelneRo.ZalnoRel.Droid.Views;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    public static class KeyboardHelper
    {
        public static void HideKeyboard(Activity activity)
        {
            var currentFocusView = activity.CurrentFocus;
            // With nothing focused there is no window token to pass, so the call does nothing.
            if (currentFocusView != null)
            {
                var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(currentFocusView.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

                // Clearing focus stops the field from looking active after the keyboard closes.
                currentFocusView.ClearFocus();
            }
        }

        public static void ShowKeyboard(Activity activity)
        {
            var currentFocusView = activity.CurrentFocus;
            // The view must already hold focus. Implicit marks the request as not coming from a
            // direct user action.
            if (currentFocusView != null)
            {
                var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)activity.GetSystemService(Context.InputMethodService);

                inputMethodManager.ShowSoftInput(currentFocusView, Android.Views.InputMethods.ShowFlags.Implicit);
            }
        }

        public static bool HideKeyboardIfTouchOutsideEditText(this Android.App.Activity activity, MotionEvent ev)
        {
            var retVal = false;
            if (ev.Action == MotionEventActions.Up ||
                ev.Action == MotionEventActions.Down ||
                ev.Action == MotionEventActions.Move)
            {
                View view = activity.CurrentFocus;
                if (view is EditText)
                {
                    Rect outRect = new Rect();
                    view.GetGlobalVisibleRect(outRect);
                    // Coordinates are truncated to int. For example, a field spanning screen rows
                    // 100 to 250 touched at RawY 400 fails Contains, so the keyboard is hidden.
                    // Move is included, so dragging outside the field also hides it.
                    if (!outRect.Contains((int) ev.RawX, (int) ev.RawY))
                    {
                        var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)activity.GetSystemService(Context.InputMethodService);
                        inputMethodManager.HideSoftInputFromWindow(view.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

                        view.ClearFocus();
                        retVal = true;
                    }
                }
            }

            return retVal;
        }
    }
}
