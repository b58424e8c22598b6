/*
 * One-way bindings for a TextView. A string goes to Hint, which Android shows while the text is
 * empty, and a Color is applied with SetTextColor on each update.
 */
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class TextViewBindingExtensions
    {
        /// <summary>
        /// Despite the accessibility name, this sets the visible Hint property.
        /// </summary>
        public static TargetItemBinding<TextView, string> AccessibilityHintBinding(
            this IItemReference<TextView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextView, string>(
                viewReference,
                (view, hint) => view.Hint = hint,
                () => "Hint");
        }

        public static TargetItemBinding<TextView, Color> SetTextColorBinding(
            this IItemReference<TextView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextView, Color>(
                viewReference,
                (view, value) => view.SetTextColor(value),
                () => "SetTextColor");
        }
    }
}
