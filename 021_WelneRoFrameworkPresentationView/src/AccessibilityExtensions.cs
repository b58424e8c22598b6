/*
 * Copies an AccessibilityDescriptor onto Android views for the binding extensions. The label
 * becomes the content description. A Header trait turns on the heading flag. A non-blank value is
 * appended after a comma. Selection is applied only when the descriptor is selectable. The View
 * variant also marks the view important for accessibility and appends a non-blank hint to the
 * description. The TextView variant writes the hint to the Hint property instead.
 */
using Android.Views;
using Android.Widget;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// AccessibilityExtensions
    /// </summary>
    public static class AccessibilityExtensions
    {
        /// <summary>
        /// The SetViewAccessibility
        /// </summary>
        public static void SetViewAccessibility(this View view, AccessibilityDescriptor accessibilityDescriptor)
        {
            // Set to Yes so accessibility services do not skip the view and its content
            // description is announced.
            view.ImportantForAccessibility = ImportantForAccessibility.Yes;
            view.ContentDescription = accessibilityDescriptor.Label;
            // This only ever turns the heading flag on, so a descriptor without the Header trait
            // leaves an earlier true value in place.
            if (accessibilityDescriptor.AccessibilityTrait == AccessibilityTrait.Header)
            {
                view.AccessibilityHeading = true;
            }

            if (!string.IsNullOrWhiteSpace(accessibilityDescriptor.Value))
            {
                view.ContentDescription += ", " + accessibilityDescriptor.Value;
            }

            // For descriptors that are not selectable, Selected is left as it was.
            if (accessibilityDescriptor.Selectable)
            {
                view.Selected = accessibilityDescriptor.IsSelected;
            }

            // The parts are joined in a fixed order: label, then value, then hint. For example,
            // label "Total", value "5" and hint "Tap" produce "Total, 5, Tap".
            if (!string.IsNullOrWhiteSpace(accessibilityDescriptor.Hint))
            {
                view.ContentDescription += ", " + accessibilityDescriptor.Hint;
            }
        }

        /// <summary>
        /// The SetTextViewAccessibility
        /// </summary>
        public static void SetTextViewAccessibility(this TextView textView, AccessibilityDescriptor accessibilityDescriptor)
        {
            textView.ContentDescription = accessibilityDescriptor.Label;
            // The hint is assigned whatever its value, so a null or blank hint replaces any hint
            // the layout set.
            textView.Hint = accessibilityDescriptor.Hint;
            if (accessibilityDescriptor.AccessibilityTrait == AccessibilityTrait.Header)
            {
                textView.AccessibilityHeading = true;
            }

            if (!string.IsNullOrWhiteSpace(accessibilityDescriptor.Value))
            {
                textView.ContentDescription += ", " + accessibilityDescriptor.Value;
            }

            if (accessibilityDescriptor.Selectable)
            {
                textView.Selected = accessibilityDescriptor.IsSelected;
            }
        }
    }
}
