/*
 * Switches an EditText between masked and plain display. Both methods return the same field, so
 * calls can be chained.
 */
using Android.Graphics;
using Android.Text;
using Android.Text.Method;
using Android.Widget;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    internal static class EditTextExtensions
    {
        public static TEditTextView AdjustInputTypePassword<TEditTextView>(this TEditTextView editText)
            where TEditTextView : EditText
        {
            editText.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
            // Setting a password input type makes Android switch the field to a monospace
            // typeface, so the default typeface is restored right after.
            editText.Typeface = Typeface.Default;

            editText.AdjustSecureEditText(true);

            return editText;
        }

        public static TEditTextView AdjustSecureEditText<TEditTextView>(this TEditTextView editText, bool isActiveSecure)
            where TEditTextView : EditText
        {
            if (isActiveSecure)
            {
                editText.TransformationMethod = new PasswordTransformationMethod();
            }
            else
            {
                // A null transformation shows the text as typed.
                editText.TransformationMethod = null;
            }

            return editText;
        }
    }
}
