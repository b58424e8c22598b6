/*
 * Three one-way string bindings for a Material TextInputLayout, setting its Hint, HelperText and
 * Error text from the source.
 */
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using Google.Android.Material.TextField;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class TextInputLayoutBindingExtensions
    {
        /// <summary>
        /// The hint is set on the layout rather than on the edit text, so the layout can float it
        /// above the child field when it has focus or content.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextInputLayout, string> HintBinding(
            [NotNull] this IItemReference<TextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
                viewReference,
                (viewHolder, value) => viewHolder.Hint = value,
                () => nameof(TextInputLayout.Hint));
        }

        /// <summary>
        /// Each bound string replaces the helper text shown below the field.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextInputLayout, string> HelperTextBinding(
            [NotNull] this IItemReference<TextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
                viewReference,
                (viewHolder, value) => viewHolder.HelperText = value,
                () => nameof(TextInputLayout.HelperText));
        }

        /// <summary>
        /// A non-null string is shown as the field's error, and null clears it, so a source can
        /// drive validation by switching between a message and null.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextInputLayout, string> ErrorBinding(
            [NotNull] this IItemReference<TextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
                viewReference,
                (viewHolder, value) => viewHolder.Error = value,
                () => nameof(TextInputLayout.Error));
        }
    }
}
