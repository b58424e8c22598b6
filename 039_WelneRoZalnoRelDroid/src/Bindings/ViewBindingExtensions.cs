/*
 * Binds a string to any Android View's ContentDescription, the text that accessibility services
 * such as screen readers announce for the view. Each pushed value replaces the previous
 * description, including null.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ViewBindingExtensions
    {
        public static TargetItemBinding<View, string> AccessibilityContentDescriptionBinding(
            this IItemReference<View> viewReference)
        {
            return new TargetItemOneWayCustomBinding<View, string>(
                viewReference,
                (view, contentDescription) => view.ContentDescription = contentDescription,
                () => "ContentDescription");
        }
    }
}
