/*
 * A one-way binding that colors a TextView's text with each bound Color through SetTextColor.
 */
using Android.Graphics;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class TextViewBindingExtensions
    {
        /// <summary>
        /// SetTextColor with a single color replaces any color state list, so the same color is
        /// used in every state, such as pressed or disabled.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextView, Color> SetTextColorBinding(
            [NotNull] this IItemReference<TextView> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextView, Color>(
                viewReference,
                (view, value) => view.SetTextColor(value),
                () => nameof(TextView.SetTextColor));
        }
    }
}
