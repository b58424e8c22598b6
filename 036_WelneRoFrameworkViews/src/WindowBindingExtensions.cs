using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Extensions that allows to create bindings for <see cref="Window"/> platform views.
    /// </summary>
    public static class WindowBindingExtensions
    {
        /// <summary>
        /// Binds whether the window should prevent screenshots or allow them to be taken.
        /// <para>Signature: void PreventTakingScreenshot(bool isEnabled)</para>
        /// </summary>
        /// <param name="viewReference">View reference.</param>
        /// <returns>Item binding.</returns>
        public static TargetItemBinding<Window, bool> PreventTakingScreenshotBinding(
            this IItemReference<Window> viewReference)
        {
            // One-way binding: the window flag is only ever written from the source value, never
            // read back, so changes made directly on the window are not reported to the view
            // model.
            return new TargetItemOneWayCustomBinding<Window, bool>(
                viewReference,
                setAction: (window, isEnabled) => window.PreventTakingScreenshot(isEnabled),
                propertyName: () => nameof(WindowExtensions.PreventTakingScreenshot));
        }
    }
}
