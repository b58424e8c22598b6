/*
 * One-way binding that passes a bound bool to WelcomeHeaderItemViewHolder.CustomizeAppearance.
 */
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.Mitenex.Droid.Views.Welcome;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class WelcomeHeaderItemViewHolderBindingExtensions
    {
        [NotNull]
        [Pure]
        public static TargetItemBinding<WelcomeHeaderItemViewHolder, bool> CustomizeAppearanceBinding(
            [NotNull] this IItemReference<WelcomeHeaderItemViewHolder> viewReference)
        {
            // The value is named isAuthorized here; each change calls CustomizeAppearance again,
            // so the holder reapplies its appearance whenever the source flips.
            return new TargetItemOneWayCustomBinding<WelcomeHeaderItemViewHolder, bool>(
                viewReference,
                (view, isAuthorized) => view.CustomizeAppearance(isAuthorized),
                () => nameof(WelcomeHeaderItemViewHolder.CustomizeAppearance));
        }
    }
}
