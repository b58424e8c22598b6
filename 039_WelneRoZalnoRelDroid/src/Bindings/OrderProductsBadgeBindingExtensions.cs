/*
 * Binds an int count from the view model to MainActivity, whose UpdateOrderProductsBadge receives
 * each new value. The binding is one-way, so the activity never writes the count back.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Main;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class OrderProductsBadgeBindingExtensions
    {
        public static TargetItemBinding<MainActivity, int> OrderBadgeBinding(
            this IItemReference<MainActivity> view)
        {
            return new TargetItemOneWayCustomBinding<MainActivity, int>(
                view,
                (v, value) => v.UpdateOrderProductsBadge(value),
                () => "MainActivity");
        }
    }
}
