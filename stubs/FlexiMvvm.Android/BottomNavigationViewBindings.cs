// Stand-in for FlexiMvvm's Android part (FlexiMvvm.Bindings): the bindings of the Material bottom tab
// bar (selected item, item taps), written from the project's calls.
using Google.Android.Material.BottomNavigation;
using FlexiMvvm.Bindings.Custom;

namespace FlexiMvvm.Bindings
{
    public static class BottomNavigationViewBindings
    {
        public static TargetItemBinding<BottomNavigationView, int> SelectedItemIdBinding(
            this IItemReference<BottomNavigationView> viewReference)
            => new TargetItemOneWayCustomBinding<BottomNavigationView, int>(
                viewReference,
                (view, value) => view.SelectedItemId = value,
                () => "SelectedItemId");

        /// <summary>Runs the source command with the tapped item's id.</summary>
        public static TargetItemBinding<BottomNavigationView, int> NavigationItemSelectedBinding(
            this IItemReference<BottomNavigationView> viewReference)
            => new TargetItemOneWayToSourceCustomBinding<BottomNavigationView, int, BottomNavigationView.NavigationItemSelectedEventArgs>(
                viewReference,
                (view, handler) => view.NavigationItemSelected += handler,
                (view, handler) => view.NavigationItemSelected -= handler,
                (view, canExecuteCommand) => { },
                (view, args) => args.Item.ItemId,
                () => "NavigationItemSelected");
    }
}
