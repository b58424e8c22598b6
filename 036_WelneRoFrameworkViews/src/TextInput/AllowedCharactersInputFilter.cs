/*
 * Android text input filter that stores the characters it was given as allowed.
 */
using Android.Text;
using Java.Lang;

namespace WelneRo.Framework.Views.TextInput
{
    internal sealed class AllowedCharactersInputFilter : Object, IInputFilter
    {
        private readonly char[] _allowedCharacters;

        internal AllowedCharactersInputFilter(char[] allowedCharacters)
        {
            // A null argument becomes an empty array, so the field is never null.
            _allowedCharacters = allowedCharacters ?? new char[0];
        }
    }
}
