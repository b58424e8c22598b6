/*
 * Two one-way Color bindings for any View's background: one recolors the fill of a
 * GradientDrawable background, the other applies a background tint.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class ViewBindingExtensions
    {
        [NotNull]
        [Pure]
        public static TargetItemBinding<View, Color> SetDrawableSolidColorBinding(
            [NotNull] this IItemReference<View> viewReference)
        {
            return new TargetItemOneWayCustomBinding<View, Color>(
                viewReference,
                (view, value) =>
                {
                    // Mutate gives this view its own drawable state, so recoloring does not change
                    // other views using the same drawable resource; the cast needs the background
                    // to be a GradientDrawable.
                    var gradientDrawable = (GradientDrawable)view.Background.Mutate();
                    // The explicit int cast yields the packed ARGB value, e.g. opaque red becomes
                    // 0xFFFF0000.
                    gradientDrawable.SetColor((int)value);
                },
                () => nameof(GradientDrawable.SetColor));
        }

        [NotNull]
        [Pure]
        public static TargetItemBinding<View, Color> SetBackgroundTintColorBinding(
            [NotNull] this IItemReference<View> viewReference)
        {
            // ColorStateList.ValueOf builds a list holding one color for all states, so the tint
            // stays the same when the view is pressed or disabled.
            return new TargetItemOneWayCustomBinding<View, Color>(
                viewReference,
                (view, value) => view.BackgroundTintList = ColorStateList.ValueOf(value),
                () => nameof(View.BackgroundTintList));
        }
    }
}
