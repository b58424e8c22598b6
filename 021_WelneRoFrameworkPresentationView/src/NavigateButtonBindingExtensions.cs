/*
 * Five one-way bindings for a NavigationButton, each writing one view model value into one view
 * member: title, subtitle and description text, the right icon and the button state. Every binding
 * reports the name of the member it sets as its property name, so bindings to the same member
 * share that name.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.Framework.Presentation.Views
{
    public static class NavigateButtonBindingExtensions
    {
        public static TargetItemBinding<NavigationButton, string> SetTitleTextBinding(
            this IItemReference<NavigationButton> validatableTextFieldViewReference)
        {
            // Strings, null included, are assigned to TitleText as given.
            return new TargetItemOneWayCustomBinding<NavigationButton, string>(
                validatableTextFieldViewReference,
                setAction: (view, value) => view.TitleText = value,
                propertyName: () => nameof(NavigationButton.TitleText));
        }
        
        public static TargetItemBinding<NavigationButton, string> SetSubtitleTextBinding(
            this IItemReference<NavigationButton> validatableTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<NavigationButton, string>(
                validatableTextFieldViewReference,
                setAction: (view, value) => view.SubtitleText = value,
                propertyName: () => nameof(NavigationButton.SubtitleText));
        }
        
        public static TargetItemBinding<NavigationButton, string> SetDescriptionTextBinding(
            this IItemReference<NavigationButton> validatableTextFieldViewReference)
        {
            return new TargetItemOneWayCustomBinding<NavigationButton, string>(
                validatableTextFieldViewReference,
                setAction: (view, value) => view.DescriptionText = value,
                propertyName: () => nameof(NavigationButton.DescriptionText));
        }
        
        public static TargetItemBinding<NavigationButton, int> SetRightCustomIconBinding(
            this IItemReference<NavigationButton> validatableTextFieldViewReference)
        {
            // The int is passed unchanged to SetRightCustomIcon, a method call rather than a
            // property, so the reported name is the method's name.
            return new TargetItemOneWayCustomBinding<NavigationButton, int>(
                validatableTextFieldViewReference,
                setAction: (view, value) => view.SetRightCustomIcon(value),
                propertyName: () => nameof(NavigationButton.SetRightCustomIcon));
        }
        
        public static TargetItemBinding<NavigationButton, NavigationButtonState> SetNavigationButtonStateBinding(
            this IItemReference<NavigationButton> validatableTextFieldViewReference)
        {
            // Paired with NavigationButtonStateValueConverter, a bool view model value becomes
            // Extended when true and Default when false.
            return new TargetItemOneWayCustomBinding<NavigationButton, NavigationButtonState>(
                validatableTextFieldViewReference,
                setAction: (view, value) => view.NavigationButtonState = value,
                propertyName: () => nameof(NavigationButton.NavigationButtonState));
        }
    }
}
