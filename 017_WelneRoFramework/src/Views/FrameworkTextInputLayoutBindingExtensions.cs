/*
 * Builds one-way FlexiMvvm target bindings for FrameworkTextInputLayout. Each binding forwards the
 * bound value to the matching public setter, so a bound change runs the same hint, underline and
 * visibility updates as a direct call. The name lambda reports the setter's name.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Views
{
    public static class FrameworkTextInputLayoutBindingExtensions
    {
        /// <summary>
        /// The bound color recolors the title, text and button, and the half-transparent hint,
        /// helper and counter text.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, Color> SetNormalStateColorBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, Color>(
                viewReference, (view, color) => view.SetNormalStateColor(color),
                () => nameof(FrameworkTextInputLayout.SetNormalStateColor));
        }

        /// <summary>
        /// Only the error message text is recolored at once; the underline uses the stored color
        /// the next time an error message or helper text is set.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, Color> SetErrorStateColorBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, Color>(
                viewReference, (view, color) => view.SetErrorStateColor(color),
                () => nameof(FrameworkTextInputLayout.SetErrorStateColor));
        }

        /// <summary>
        /// The bound hint reaches the EditText, and the title once the field has text; nothing
        /// shows until an EditText child is attached.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, string> SetHintBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, string>(
                viewReference, (view, hint) => view.SetHint(hint),
                () => nameof(FrameworkTextInputLayout.SetHint));
        }

        /// <summary>
        /// True appends "*" to a non-blank hint.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, bool> MarkRequiredBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, bool>(
                viewReference, (view, required) => view.MarkRequired(required),
                () => nameof(FrameworkTextInputLayout.MarkRequired));
        }

        /// <summary>
        /// Helper text is shown only while no error message is set and the field is not read-only.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, string> SetHelperTextBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, string>(
                viewReference, (view, text) => view.SetHelperText(text),
                () => nameof(FrameworkTextInputLayout.SetHelperText));
        }

        /// <summary>
        /// A null or blank message hides the error row and restores the normal underline color; a
        /// non-empty message is also announced to accessibility services.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, string> SetErrorMessageBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, string>(
                viewReference, (view, message) => view.SetErrorMessage(message),
                () => nameof(FrameworkTextInputLayout.SetErrorMessage));
        }

        /// <summary>
        /// Binding int.MaxValue hides the counter; any smaller value shows it and limits the
        /// EditText length.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, int> SetCounterMaxLengthBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, int>(
                viewReference, (view, maxLength) => view.SetCounterMaxLength(maxLength),
                () => nameof(FrameworkTextInputLayout.SetCounterMaxLength));
        }

        public static TargetItemBinding<FrameworkTextInputLayout, Drawable> SetButtonImageDrawableBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, Drawable>(
                viewReference, (view, drawable) => view.SetButtonImageDrawable(drawable),
                () => nameof(FrameworkTextInputLayout.SetButtonImageDrawable));
        }

        /// <summary>
        /// True disables the EditText and hides the underline, button, and the helper, error and
        /// counter rows.
        /// </summary>
        public static TargetItemBinding<FrameworkTextInputLayout, bool> MarkReadonlyBinding(
            this IItemReference<FrameworkTextInputLayout> viewReference)
        {
            return new TargetItemOneWayCustomBinding<FrameworkTextInputLayout, bool>(
                viewReference, (view, isReadOnly) => view.MarkReadonly(isReadOnly),
                () => nameof(FrameworkTextInputLayout.MarkReadonly));
        }
    }
}
