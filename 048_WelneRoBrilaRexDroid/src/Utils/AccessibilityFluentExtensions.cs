/*
 * Fluent helpers that each set one accessibility property on an Android view and return that same
 * view. The return keeps the caller's own subtype, so the helpers can be chained.
 */
namespace WelneRo.BrilaRex.Droid.Utils
{
    using Android.Views;
    using Android.Widget;

    public static class AccessibilityFluentExtensions
    {
        public static TView SetAccessibilityContentDescription<TView>(
            this TView view,
            string contentDescription)
            where TView : View
        {
            view.ContentDescription = contentDescription;
            return view;
        }

        public static TTextView SetAccessibilityHint<TTextView>(
            this TTextView view,
            string hint)
            where TTextView : TextView
        {
            // The hint is shown while the field is empty, and screen readers read it out.
            view.Hint = hint;
            return view;
        }

        public static TView SetIsImportantForAccessibility<TView>(
            this TView view,
            ImportantForAccessibility importantForAccessibility)
            where TView : View
        {
            view.ImportantForAccessibility = importantForAccessibility;
            return view;
        }
    }
}
