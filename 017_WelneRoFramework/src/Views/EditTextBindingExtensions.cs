/*
 * Builds one-way FlexiMvvm target bindings for an EditText: each binding forwards the bound value
 * to one setter on the view, and the name lambda reports which setter that is.
 */
using Android.Text;
using Android.Widget;

using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Views
{
    public static class EditTextBindingExtensions
    {
        public static TargetItemBinding<EditText, IInputFilter[]> SetFiltersBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, IInputFilter[]>(
                viewReference, (view, filters) => view.SetFilters(filters), () => nameof(EditText.SetFilters));
        }

        /// <summary>
        /// The bound char array is passed to EditTextExtensions.SetAllowedCharacters whenever the
        /// binding applies a value.
        /// </summary>
        public static TargetItemBinding<EditText, char[]> SetAllowedCharactersBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, char[]>(
                viewReference,
                (view, allowedCharacters) => view.SetAllowedCharacters(allowedCharacters),
                () => nameof(EditTextExtensions.SetAllowedCharacters));
        }

        /// <summary>
        /// The bound length goes to EditTextExtensions.SetMaxLength, the same extension
        /// FrameworkTextInputLayout calls with its counter limit.
        /// </summary>
        public static TargetItemBinding<EditText, int> SetMaxLengthBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, int>(
                viewReference,
                (view, maxLength) => view.SetMaxLength(maxLength),
                () => nameof(EditTextExtensions.SetMaxLength));
        }

        /// <summary>
        /// Each bound mask is handed to EditTextExtensions.AddMask; an InputMask is an ITextWatcher
        /// that rewrites the text after edits.
        /// </summary>
        public static TargetItemBinding<EditText, InputMask> AddMaskBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, InputMask>(
                viewReference, (view, mask) => view.AddMask(mask), () => nameof(EditTextExtensions.AddMask));
        }
    }
}
