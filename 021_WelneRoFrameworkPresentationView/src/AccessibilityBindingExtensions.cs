using System.Linq.Expressions;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Contains accesibility extensions
    /// </summary>
    public static  class AccessibilityBindingExtensions
    {
        /// <summary>
        /// Setting accesibility on text view
        /// </summary>
        public static TargetItemBinding<TextView, AccessibilityDescriptor> SetAccessibilityBinding(this IItemReference<TextView> viewReference) =>
            new TargetItemOneWayCustomBinding<TextView, AccessibilityDescriptor>(
                viewReference,
                (view, accessibilityDescriptor) => view.SetTextViewAccessibility(accessibilityDescriptor),
                () => nameof(AccessibilityExtensions.SetTextViewAccessibility));


        /// <summary>
        /// Setting accesibility for view
        /// </summary>
        public static TargetItemBinding<View, AccessibilityDescriptor> SetAccessibilityBinding(this IItemReference<View> viewReference) =>
            new TargetItemOneWayCustomBinding<View, AccessibilityDescriptor>(
                viewReference,
                (view, accessibilityDescriptor) => view.SetViewAccessibility(accessibilityDescriptor),
                () => nameof(AccessibilityExtensions.SetViewAccessibility));
    }
}
