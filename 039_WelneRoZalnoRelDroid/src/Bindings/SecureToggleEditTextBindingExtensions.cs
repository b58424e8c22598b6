/*
 * Builds a one-way custom binding that pushes a nullable error string from the view model into
 * SecureToggleEditText.Error.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class SecureToggleEditTextBindingExtensions
    {
        public static TargetItemBinding<SecureToggleEditText, string?> ErrorBinding(this IItemReference<SecureToggleEditText> secureToggleEditTextReference)
        {
            // Every bound value, null included, is assigned directly to Error.
            return new TargetItemOneWayCustomBinding<SecureToggleEditText, string?>(secureToggleEditTextReference,
                (secureToggleEditText, text) => secureToggleEditText.Error = text, () => nameof(SecureToggleEditText.Error));
        }
    }
}
