/*
 * Gives the plain navigation button three one-way binding targets: its text and the visibility of
 * its bottom and top dividers. Each method builds a TargetItemOneWayCustomBinding from the item
 * reference, a setter that assigns the pushed value to the matching property, and a name lambda
 * returning that property's name. Unlike the extended button's helpers, there is no header or
 * disabled-state binding here.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class NavigationButtonViewBindingExtensions
    {
        public static TargetItemBinding<NavigationButton, string> TextBinding(this IItemReference<NavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<NavigationButton, string>(
                layoutReference,
                (navigationButton, value) => navigationButton.Text = value,
                () => nameof(NavigationButton.Text));
        }

        public static TargetItemBinding<NavigationButton, bool> IsBottomDividerVisibleBinding(this IItemReference<NavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<NavigationButton, bool>(
                layoutReference,
                (navigationButton, value) => navigationButton.IsBottomDividerVisible = value,
                () => nameof(NavigationButton.IsBottomDividerVisible));
        }

        public static TargetItemBinding<NavigationButton, bool> IsTopDividerVisibleBinding(this IItemReference<NavigationButton> layoutReference)
        {
            return new TargetItemOneWayCustomBinding<NavigationButton, bool>(
                layoutReference,
                (navigationButton, value) => navigationButton.IsTopDividerVisible = value,
                () => nameof(NavigationButton.IsTopDividerVisible));
        }
    }
}
