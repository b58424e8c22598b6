using Android.Text;
using Google.Android.Material.TextField;

namespace WelneRo.Mitenex.Droid.Extensions
{
    public static class TextInputEditTextExtensions
    {
        public static void SetSecurity(this TextInputEditText textInputEditText, bool isSecure)
        {
            // Turning security off restores a plain text input type.
            textInputEditText.InputType = isSecure ? InputTypes.ClassText | InputTypes.TextVariationPassword : InputTypes.ClassText;
        }
    }
}
