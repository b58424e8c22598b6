/*
 * Extension that binds a nullable string from the view model to a NavigationButton's Header
 * through a one-way custom binding.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class NavigationButtonHeaderBinding
    {
        public static TargetItemBinding<NavigationButton, string?> NavigationButtonHeaderTextBinding(
            this IItemReference<NavigationButton> itemReference)
        {
            // The text is typed string?, so a null value in the view model is assigned to Header
            // as it is.
            return new TargetItemOneWayCustomBinding<NavigationButton, string?>(
                itemReference,
                (button, text) => button.Header = text,
                () => nameof(NavigationButton.Header));
        }
    }
}
