/*
 * Provides extension methods that attach input masks to an EditText and manage its input filters.
 * The two filter setters replace only their own kind of filter and keep the other filters in their
 * existing order.
 */
using System.Linq;
using Android.Text;
using Android.Widget;

namespace WelneRo.Framework.Views
{
    public static class EditTextExtensions
    {
        public static void AddMask(this EditText editText, InputMask mask)
        {
            editText.AddTextChangedListener(mask);
        }

        public static void RemoveMask(this EditText editText, InputMask mask)
        {
            editText.RemoveTextChangedListener(mask);
        }
        
        /// <summary>
        /// Any earlier AllowedCharactersInputFilter is dropped, so repeated calls replace the
        /// filter instead of stacking copies. The new filter is passed to AppendIf with a condition
        /// that is false for a null or empty array.
        /// </summary>
        public static void SetAllowedCharacters(this EditText editText, char[] allowedCharacters)
        {
            editText.SetFilters(
                editText.GetFilters()
                    .Where(filter => !(filter is AllowedCharactersInputFilter))
                    .AppendIf(allowedCharacters != null && allowedCharacters.Any(), new AllowedCharactersInputFilter(allowedCharacters))
                    .ToArray());
        }

        /// <summary>
        /// This uses the same replace pattern for the length filter. For example,
        /// SetMaxLength(int.MaxValue) strips the old length filter and gives AppendIf a false
        /// condition.
        /// </summary>
        public static void SetMaxLength(this EditText editText, int maxLength)
        {
            editText.SetFilters(
                editText.GetFilters()
                    .Where(filter => !(filter is InputFilterLengthFilter))
                    .AppendIf(maxLength < int.MaxValue, new InputFilterLengthFilter(maxLength))
                    .ToArray());
        }
    }
}
