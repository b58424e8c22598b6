/*
 * Base class for text watchers that rewrite the whole editable text into a formatted form after
 * each change. Subclasses supply FormatText, and the two earlier callbacks do nothing.
 */
namespace WelneRo.Framework.Views.TextInput
{
    using System;
    using Android.Text;
    using Java.Lang;

    public abstract class InputMask : Java.Lang.Object, ITextWatcher
    {
        /// <summary>
        /// Represents an empty filter array.
        /// </summary>
        private readonly IInputFilter[] _emptyFilters = Array.Empty<IInputFilter>();

        public abstract string FormatText(string input);

        public virtual void BeforeTextChanged(
            ICharSequence? s,
            int start,
            int count,
            int after)
        {
        }

        public virtual void OnTextChanged(
            ICharSequence? s,
            int start,
            int before,
            int count)
        {
        }

        public virtual void AfterTextChanged(IEditable? s)
        {
            if (s != null)
            {
                var original = s.ToString();
                var formatted = FormatText(s.ToString());

                // Only differing text is written back. Replace raises AfterTextChanged again, and
                // this comparison is what ends the cycle once the text is stable.
                if (original != formatted)
                {
                    // Disable all filters
                    var oldFilters = s.GetFilters();
                    // Filters are lifted during the replacement so that a length limit or other
                    // filter cannot cut the formatted text, then restored for later typing.
                    s.SetFilters(_emptyFilters);

                    // Update text
                    s.Replace(0, s.Length(), formatted);

                    // Restore filters
                    s.SetFilters(oldFilters);
                }
            }
        }
    }
}
