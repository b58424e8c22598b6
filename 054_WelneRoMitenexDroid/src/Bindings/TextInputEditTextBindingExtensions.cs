/*
 * One-way bindings for a TextInputEditText: one assigns an InputTypes value to the field's
 * InputType, the other passes a bool to the SetSecurity extension from the app's own extensions
 * namespace.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Text;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Extensions;
using WelneRo.Mitenex.Presentation.ViewModels.Login;
using Google.Android.Material.TextField;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class TextInputEditTextBindingExtensions
    {
        /// <summary>
        /// InputTypes is a flags enum, so a source can combine a class and a variation, e.g.
        /// ClassText | TextVariationPassword.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextInputEditText, InputTypes> InputTypeBinding(
            [NotNull] this IItemReference<TextInputEditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextInputEditText, InputTypes>(
                viewReference,
                (view, value) => view.InputType = value,
                () => nameof(EditText.InputType));
        }

        /// <summary>
        /// The bound bool goes to SetSecurity; the binding name is taken from
        /// TextInputEditTextExtensions.SetSecurity, not from a member of the view itself.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<TextInputEditText, bool> SetSecurityBinding(
            [NotNull] this IItemReference<TextInputEditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<TextInputEditText, bool>(
                viewReference,
                (view, value) => view.SetSecurity(value),
                () => nameof(TextInputEditTextExtensions.SetSecurity));
        }
    }
}
