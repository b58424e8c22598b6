using System;
using Android.Views;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Extensions for the <see cref="Window"/> class.
    /// </summary>
    public static class WindowExtensions
    {
        /// <summary>
        /// Prevents window from taking screenshot.
        /// </summary>
        /// <param name="window">Window.</param>
        /// <param name="isEnabled">true to prevent window from taking screenshot; false to allow.</param>
        public static void PreventTakingScreenshot(this Window window, bool isEnabled)
        {
            if (window == null)
            {
                throw new ArgumentNullException(nameof(window));
            }

            if (isEnabled)
            {
                // FLAG_SECURE blocks screenshots and shows the window blank in the recent apps
                // list and on non-secure displays.
                window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
            }
            else
            {
                // Clearing is safe to repeat when the flag was never set.
                window.ClearFlags(WindowManagerFlags.Secure);
            }
        }
    }
}
