/*
 * Supplies one-way binding targets for the extended navigation button, so a binding set can push
 * view-model values into its text, header, divider visibility and disabled state. Each extension
 * method wraps the given item reference in a TargetItemOneWayCustomBinding whose setter lambda
 * writes the incoming value onto the resolved button, while the third lambda returns the name the
 * binding reports for itself.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ExtendedNavigationButtonViewBindingExtension
    {
        public static TargetItemBinding<ExtendedNavigationButton, string> TextBinding(this IItemReference<ExtendedNavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ExtendedNavigationButton, string>(
                layoutReference,
                (navigationButton, value) => navigationButton.Text = value,
                () => nameof(ExtendedNavigationButton.Text));
        }

        public static TargetItemBinding<ExtendedNavigationButton, string> HeaderBinding(this IItemReference<ExtendedNavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ExtendedNavigationButton, string>(
                layoutReference,
                (navigationButton, value) => navigationButton.Header = value,
                () => nameof(ExtendedNavigationButton.Text));
        }

        /// <summary>
        /// Works independently of IsTopDividerVisibleBinding, so each divider can follow its own
        /// source value; the bool is assigned to the property unchanged.
        /// </summary>
        public static TargetItemBinding<ExtendedNavigationButton, bool> IsBottomDividerVisibleBinding(this IItemReference<ExtendedNavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ExtendedNavigationButton, bool>(
                layoutReference,
                (navigationButton, value) => navigationButton.IsBottomDividerVisible = value,
                () => nameof(ExtendedNavigationButton.IsBottomDividerVisible));
        }

        public static TargetItemBinding<ExtendedNavigationButton, bool> IsTopDividerVisibleBinding(this IItemReference<ExtendedNavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ExtendedNavigationButton, bool>(
                layoutReference,
                (navigationButton, value) => navigationButton.IsTopDividerVisible = value,
                () => nameof(ExtendedNavigationButton.IsTopDividerVisible));
        }

        /// <summary>
        /// Unlike the property setters above, this binding calls a method, so every pushed bool
        /// goes through SetDisableState, and the reported name is that method's name.
        /// </summary>
        public static TargetItemBinding<ExtendedNavigationButton, bool> SetDisableStateBinding(this IItemReference<ExtendedNavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<ExtendedNavigationButton, bool>(
                layoutReference,
                (navigationButton, value) => navigationButton.SetDisableState(value),
                () => nameof(ExtendedNavigationButton.SetDisableState));
        }
    }
}
