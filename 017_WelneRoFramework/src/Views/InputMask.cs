/*
 * Base for text watchers that reformat an editable after each change: subclasses supply
 * FormatText, and AfterTextChanged writes the result back over the whole text only when it
 * differs.
 */
using System;

using Android.Text;

using Java.Lang;
using Object = Java.Lang.Object;

namespace WelneRo.Framework.Views
{
    public abstract class InputMask : Object, ITextWatcher
    {
        /// <summary>
        /// Allocated once per mask and reused for every rewrite.
        /// </summary>
        private readonly IInputFilter[] _emptyFilters = new IInputFilter[0];

        public abstract string FormatText(string input);

        public virtual void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
        {
        }

        public virtual void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
        }

        public virtual void AfterTextChanged(IEditable s)
        {
            string currentText = s.ToString();
            string formattedText = FormatText(s.ToString());

            // Replace fires this callback again, and text is written only while it still differs
            // from the result of FormatText.
            if (currentText != formattedText)
            {
                // Backup filters
                IInputFilter[] backupFilters = s.GetFilters();

                // Set empty filters to avoid an infinite loop
                s.SetFilters(_emptyFilters);

                // Replace text
                s.Replace(0, s.Length(), formattedText);

                // Restore filters
                s.SetFilters(backupFilters);
            }
        }
    }
}
