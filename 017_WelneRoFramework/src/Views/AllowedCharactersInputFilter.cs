/*
 * Holds the set of characters for an Android input filter, which
 * EditTextExtensions.SetAllowedCharacters installs on an EditText.
 */
using Android.Text;
using Android.Text.Style;
using Java.Lang;

namespace WelneRo.Framework.Views
{
    internal sealed class AllowedCharactersInputFilter : Java.Lang.Object, IInputFilter
    {
        private readonly char[] _allowedCharacters;

        internal AllowedCharactersInputFilter(char[] allowedCharacters)
        {
            // A null array is stored as an empty one, so the field is never null.
            _allowedCharacters = allowedCharacters ?? new char[] { };
        }
    }
}
