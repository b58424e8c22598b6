/*
 * Extension methods that create one-way custom bindings from a bool view-model value to an
 * activity implementing IActivityWithActionBar. Each binding's setter lambda passes every bound
 * value to the matching interface method.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.Base;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public static class ActivityWithActionBarBindingExtensions
    {
        /// <summary>
        /// Turns the bound bool into a SetActionBarVisibility call, so a change in the view-model
        /// property shows or hides the bar.
        /// </summary>
        public static TargetItemBinding<IActivityWithActionBar, bool> SetActionBarVisibilityBinding(this IItemReference<IActivityWithActionBar> layoutReference)
            => new TargetItemOneWayCustomBinding<IActivityWithActionBar, bool>
                (layoutReference,
                    (view, value) => view.SetActionBarVisibility(value),
                    () => nameof(IActivityWithActionBar.SetActionBarVisibility));

        /// <summary>
        /// Forwards the bound bool to ShowActionBarOverContent; the nameof lambda gives the binding
        /// that member's name.
        /// </summary>
        public static TargetItemBinding<IActivityWithActionBar, bool> ShowActionBarOverContentBinding(this IItemReference<IActivityWithActionBar> layoutReference)
            => new TargetItemOneWayCustomBinding<IActivityWithActionBar, bool>
                (layoutReference,
                    (view, value) => view.ShowActionBarOverContent(value),
                    () => nameof(IActivityWithActionBar.ShowActionBarOverContent));
    }
}
