/*
 * Styles the first occurrence of a hyperlink's display text in a TextView as underlined bold by
 * swapping in a spannable copy of the text. A null hyperlink reassigns the text as a plain string.
 */
using Android.Text;
using Android.Text.Style;
using WelneRo.BrilaRex.Presentation.ViewModels.Shared.Hyperlink;
using Java.Lang;
using AndroidTextView = Android.Widget.TextView;

namespace WelneRo.BrilaRex.Droid
{
    public static class TextViewExtensions
    {
        public static void SetHyperlink(this AndroidTextView textView,
                                        Hyperlink hyperlink)
        {
            if (textView.Text == null)
                return;

            if (hyperlink != null)
            {
                // The search is ordinal and case-sensitive. Only the first match is styled, and
                // absent text leaves the view untouched.
                var startPos = textView.Text.IndexOf(hyperlink.DisplayText, System.StringComparison.Ordinal);
                if (startPos < 0)
                    return;

                var endPos = startPos + hyperlink.DisplayText.Length;

                var cs = new SpannableString(textView.Text);
                cs.SetSpan(new UnderlineSpan(), startPos, endPos, 0);
                cs.SetSpan(new TypefaceSpan(Android.Graphics.Typeface.DefaultBold), startPos, endPos, 0);
                textView.TextFormatted = cs;
            }
            else
                textView.Text = textView.Text;
        }
    }
}
