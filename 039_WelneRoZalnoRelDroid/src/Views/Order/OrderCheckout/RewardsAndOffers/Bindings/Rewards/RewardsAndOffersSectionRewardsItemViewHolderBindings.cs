/*
 * Extension methods that give a binding set two bool targets on a reward row's view holder:
 * whether the reward is applied and whether it can be selected. Each one throws
 * ArgumentNullException for a null reference. Otherwise it returns a one-way custom binding that
 * passes each new value to the holder's matching Change method and reports that method's name as
 * the target.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.RewardsAndOffers.Bindings.Rewards
{
    public static class RewardsAndOffersSectionRewardsItemViewHolderBindings
    {
        public static TargetItemBinding<RewardsAndOffersSectionRewardsItemViewHolder, bool> IsAppliedBinding(
            this IItemReference<RewardsAndOffersSectionRewardsItemViewHolder> viewReference)
        {
            if (viewReference == null)
                throw new System.ArgumentNullException(nameof(viewReference));

            // Values flow only from source to view: the setter lambda calls ChangeIsApplied, and
            // the nameof lambda supplies the target's name.
            return new TargetItemOneWayCustomBinding<RewardsAndOffersSectionRewardsItemViewHolder, bool>(
                viewReference,
                (view, applied) => { view.ChangeIsApplied(applied); },
                () => nameof(RewardsAndOffersSectionRewardsItemViewHolder.ChangeIsApplied));
        }

        /// <summary>
        /// Same shape as IsAppliedBinding, with the bool routed to ChangeIsSelectable instead.
        /// </summary>
        public static TargetItemBinding<RewardsAndOffersSectionRewardsItemViewHolder, bool> IsSelectableBinding(
            this IItemReference<RewardsAndOffersSectionRewardsItemViewHolder> viewReference)
        {
            if (viewReference == null)
                throw new System.ArgumentNullException(nameof(viewReference));

            return new TargetItemOneWayCustomBinding<RewardsAndOffersSectionRewardsItemViewHolder, bool>(
                viewReference,
                (view, selectable) => { view.ChangeIsSelectable(selectable); },
                () => nameof(RewardsAndOffersSectionRewardsItemViewHolder.ChangeIsSelectable));
        }
    }
}
