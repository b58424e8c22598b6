/*
 * Builds one-way FlexiMvvm target bindings that push view-model values into accessibility-related
 * view settings. Each method wraps an item reference in a TargetItemOneWayCustomBinding. Its set
 * action hands the value to a helper extension from the Utils namespace, and its property name
 * identifies the binding. The three bindings are independent of each other, and none of them reads
 * values back from the view.
 */
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.BrilaRex.Droid.Utils;

namespace WelneRo.BrilaRex.Droid.Bindings
{
    public static class AccessibilityBindingExtensions
    {
        /// <summary>
        /// Returns <see cref="View.ContentDescription" /> binding definition
        /// that allows to automatically set an item content description from a
        /// <see cref="TargetItemBinding{TItem, TValue}.Item" /> property value.
        /// </summary>
        /// <param name="viewReference">The view reference from which to get a <see cref="View" /> instance.</param>
        /// <returns>A <see cref="View.ContentDescription" /> binding definition.</returns>
        public static TargetItemBinding<View, string> AccessibilityContentDescriptionBinding(
            this IItemReference<View> viewReference)
        {
            // The reported property name is View.ContentDescription, even though the value goes
            // through a helper rather than a direct property assignment.
            return new TargetItemOneWayCustomBinding<View, string>(
                itemReference: viewReference,
                setAction:
                    (view, contentDescription) => view.SetAccessibilityContentDescription(contentDescription),
                propertyName:
                    () => nameof(View.ContentDescription));
        }

        public static TargetItemBinding<TextView, string> AccessibilityHintBinding(
            this IItemReference<TextView> viewReference)
        {
            // Unlike TextViewBindingExtensions.AccessibilityHintBinding, which assigns Hint
            // directly, this binding routes the value through SetAccessibilityHint, yet both
            // report the name Hint.
            return new TargetItemOneWayCustomBinding<TextView, string>(
                itemReference: viewReference,
                setAction: (view, hint) => view.SetAccessibilityHint(hint),
                propertyName: () => nameof(TextView.Hint));
        }

        public static TargetItemBinding<View, ImportantForAccessibility> AccessibilityImportantBinding(
            this IItemReference<View> viewReference)
        {
            // The ImportantForAccessibility enum value is passed unchanged to
            // SetIsImportantForAccessibility.
            return new TargetItemOneWayCustomBinding<View, ImportantForAccessibility>(
                itemReference: viewReference,
                setAction:
                    (view, importantForAccessibility) => view.SetIsImportantForAccessibility(importantForAccessibility),
                propertyName:
                    () => nameof(View.ImportantForAccessibility));
        }
    }
}
