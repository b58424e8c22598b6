using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using Google.Android.Material.TextField;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    /// <summary>
    /// One-way bindings for the Material TextInputLayout.
    /// </summary>
    public static class TextInputLayoutBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="TextInputLayout.Error" /> binding definition that allows to automatically
        /// set an <see cref="TextInputLayout" /> from a <see cref="TargetItemBinding{TItem, TValue}.Item" />.
        /// property value.
        /// </summary>
        /// <param name="textInputLayoutReference">The TextInputLayout reference from which to get a <see cref="TextInputLayout" />.</param>
        /// <returns>A <see cref="TextInputLayout.Error" /> binding definition.</returns>
        public static TargetItemBinding<TextInputLayout, string> ErrorBinding(
            this IItemReference<TextInputLayout> textInputLayoutReference)
        {
            // Assigns the source string to Error on every change. How null or empty text is
            // displayed is left to the Material component.
            return new TargetItemOneWayCustomBinding<TextInputLayout, string>(
                itemReference: textInputLayoutReference,
                setAction: (textInputLayout, text) => textInputLayout.Error = text,
                propertyName: () => nameof(TextInputLayout.Error));
        }
    }
}
