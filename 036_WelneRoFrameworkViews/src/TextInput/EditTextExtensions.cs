/*
 * Helpers that attach an input mask to an EditText as a text watcher and replace its length limit.
 */
namespace WelneRo.Framework.Views.TextInput
{
    using System.Linq;
    using Android.Text;
    using Android.Widget;
    using WelneRo.Framework;

    public static class EditTextExtensions
    {
        public static void AddMask(this EditText editText, InputMask mask)
        {
            editText.AddTextChangedListener(mask);
        }

        public static void SetMaxLength(this EditText editText, int maxLength)
        {
            // Length filters already present are removed and all other filters are kept, so
            // repeated calls do not stack limits. A new length filter is passed to AppendIf with
            // the condition maxLength < int.MaxValue.
            var oldFilters = editText.GetFilters();
            var newFilters =
                oldFilters
                    .Where(filter => !(filter is InputFilterLengthFilter))
                    .AppendIf(maxLength < int.MaxValue, new InputFilterLengthFilter(maxLength))
                    .ToArray();
            editText.SetFilters(newFilters);
        }
    }
}
