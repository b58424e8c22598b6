/*
 * One-way FlexiMvvm bindings that apply a bound maximum length or input mask to an EditText
 * through the EditTextExtensions methods, each named after the method it calls.
 */
namespace WelneRo.Framework.Views.TextInput
{
    using Android.Widget;
    using FlexiMvvm.Bindings;
    using FlexiMvvm.Bindings.Custom;

    /// <summary>
    /// Provides the edit text specific bindings.
    /// </summary>
    public static class EditTextBindingExtensions
    {
        public static TargetItemBinding<EditText, int> SetMaxLengthBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, int>(
                viewReference,
                (view, maxLength) => view.SetMaxLength(maxLength),
                () => "SetMaxLength");
        }

        /// <summary>
        /// Each bound mask is attached as one more text watcher. A new value does not remove a mask
        /// added earlier, so several masks can act on the same text.
        /// </summary>
        public static TargetItemBinding<EditText, InputMask> AddMaskBinding(
            this IItemReference<EditText> viewReference)
        {
            return new TargetItemOneWayCustomBinding<EditText, InputMask>(
                viewReference,
                (view, mask) => view.AddMask(mask),
                () => "AddMask");
        }
    }
}
