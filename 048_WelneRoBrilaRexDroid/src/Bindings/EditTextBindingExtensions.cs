using Android.Text;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.BrilaRex.Droid.Bindings;

/// <summary>
/// Contains extensions for the EditText binding definition.
/// </summary>
public static class EditTextBindingExtensions
{
    /// <summary>
    /// Sets the InputTypes flags that choose the soft keyboard. Each assignment replaces whatever
    /// input type the EditText had before.
    /// </summary>
    public static TargetItemBinding<EditText, InputTypes> KeyboardTypeBinding(
        this IItemReference<EditText> editTextReference)
    {
        return new TargetItemOneWayCustomBinding<EditText, InputTypes>(
            itemReference: editTextReference,
            setAction: (editText, inputType) => editText.InputType = inputType,
            propertyName: () => nameof(KeyboardTypeBinding));
    }

    /// <summary>
    /// Returns <see cref="TextView.Text" /> binding definition that allows to automatically
    /// set an <see cref="EditText" /> text from a
    /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
    /// </summary>
    /// <param name="editTextReference">The edit text reference from which to get an <see cref="EditText" />.</param>
    /// <returns>A <see cref="TextView.Text" /> binding definition.</returns>
    public static TargetItemBinding<EditText, string> PlaceholderTextBinding(
        this IItemReference<EditText> editTextReference)
    {
        // Writes to Hint, the placeholder shown while the field is empty. The typed text is left
        // untouched.
        return new TargetItemOneWayCustomBinding<EditText, string>(
            itemReference: editTextReference,
            setAction: (editText, text) => editText.Hint = text,
            propertyName: () => nameof(PlaceholderTextBinding));
    }
}
