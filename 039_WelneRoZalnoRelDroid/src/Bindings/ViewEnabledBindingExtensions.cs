/*
 * Enables or disables a view group and its direct children together from one bound boolean.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ViewEnabledBindingExtensions
    {
        public static TargetItemBinding<ViewGroup, bool> ViewEnabledBinding(
            this IItemReference<ViewGroup> view)
        {
            return new TargetItemOneWayCustomBinding<ViewGroup, bool>(
                view,
                (v, enabled) =>
                {
                    // Only direct children are updated, so views nested inside child groups keep
                    // their own Enabled value; the children are set before the group itself.
                    for (var i = 0; i < v.ChildCount; i++)
                    {
                        var childView = v.GetChildAt(i);
                        childView.Enabled = enabled;
                    }

                    v.Enabled = enabled;
                },
                () => nameof(Android.Views.View.Enabled));
        }
    }
}
