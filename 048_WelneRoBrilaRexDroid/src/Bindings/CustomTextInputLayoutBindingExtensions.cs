using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Views.Shared.CustomTextField;

namespace WelneRo.BrilaRex.Droid.Bindings;

/// <summary>
/// One-way string bindings for CustomTextInputLayout. Each binding is named after its extension
/// method via nameof, not after the property, so renaming a method renames the binding.
/// </summary>
public static class CustomTextInputLayoutBindingExtensions
{
    /// <summary>
    /// Returns <see cref="CustomTextInputLayout.HelperText" /> binding definition that allows to automatically
    /// set an <see cref="CustomTextInputLayout" /> from a <see cref="TargetItemBinding{TItem, TValue}.Item" />.
    /// property value.
    /// </summary>
    /// <param name="customTextInputLayoutReference">The TextInputLayout reference from which to get a <see cref="CustomTextInputLayout" />.</param>
    /// <returns>A <see cref="CustomTextInputLayout.HelperText" /> binding definition.</returns>
    public static TargetItemBinding<CustomTextInputLayout, string> HelperTextBinding(
        this IItemReference<CustomTextInputLayout> customTextInputLayoutReference)
    {
        // Assigns HelperText on every source change; nothing flows back from the layout.
        return new TargetItemOneWayCustomBinding<CustomTextInputLayout, string>(
            itemReference: customTextInputLayoutReference,
            setAction: (customTextInputLayout, text) => customTextInputLayout.HelperText = text,
            propertyName: () => nameof(HelperTextBinding));
    }

    /// <summary>
    /// Returns <see cref="CustomTextInputLayout.Hint" /> binding definition that allows to automatically
    /// set an <see cref="CustomTextInputLayout" /> from a <see cref="TargetItemBinding{TItem, TValue}.Item" />.
    /// property value.
    /// </summary>
    /// <param name="customTextInputLayoutReference">The TextInputLayout reference from which to get a <see cref="CustomTextInputLayout" />.</param>
    /// <returns>A <see cref="CustomTextInputLayout.Hint" /> binding definition.</returns>
    public static TargetItemBinding<CustomTextInputLayout, string> HintTextBinding(
        this IItemReference<CustomTextInputLayout> customTextInputLayoutReference)
    {
        // The method is HintTextBinding but it sets Hint, and the binding is named
        // "HintTextBinding".
        return new TargetItemOneWayCustomBinding<CustomTextInputLayout, string>(
            itemReference: customTextInputLayoutReference,
            setAction: (customTextInputLayout, text) => customTextInputLayout.Hint = text,
            propertyName: () => nameof(HintTextBinding));
    }

    /// <summary>
    /// Returns <see cref="CustomTextInputLayout.Key" /> binding definition that allows to automatically
    /// set an <see cref="CustomTextInputLayout" /> from a <see cref="TargetItemBinding{TItem, TValue}.Item" />.
    /// property value.
    /// </summary>
    /// <param name="customTextInputLayoutReference">The TextInputLayout reference from which to get a <see cref="CustomTextInputLayout" />.</param>
    /// <returns>A <see cref="CustomTextInputLayout.Key" /> binding definition.</returns>
    public static TargetItemBinding<CustomTextInputLayout, string> KeyBinding(
        this IItemReference<CustomTextInputLayout> customTextInputLayoutReference)
    {
        // Key is a plain string pushed one-way into the layout; its meaning is defined by
        // CustomTextInputLayout itself.
        return new TargetItemOneWayCustomBinding<CustomTextInputLayout, string>(
            itemReference: customTextInputLayoutReference,
            setAction: (customTextInputLayout, text) => customTextInputLayout.Key = text,
            propertyName: () => nameof(KeyBinding));
    }
}
