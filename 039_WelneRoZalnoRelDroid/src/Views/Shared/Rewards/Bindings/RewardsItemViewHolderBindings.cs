/*
 * Defines a one-way binding target that passes a reward item's availability flag to
 * RewardsItemViewHolder.ChangeAvailability whenever the bound value changes.
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards.Bindings
{
    public static class RewardsItemViewHolderBindings
    {
        public static TargetItemBinding<RewardsItemViewHolder, bool> AvailabilityBinding(
            this IItemReference<RewardsItemViewHolder> rewardsItemViewHolderReference)
        {
            if (rewardsItemViewHolderReference == null)
            {
                throw new ArgumentNullException(nameof(rewardsItemViewHolderReference));
            }

            // Throws ArgumentNullException for a null reference before building the binding. The
            // name lambda identifies the target by its method name.
            return new TargetItemOneWayCustomBinding<RewardsItemViewHolder, bool>(rewardsItemViewHolderReference,
                (rewardsItemViewHolder, availability) => rewardsItemViewHolder.ChangeAvailability(availability), () => nameof(RewardsItemViewHolder.ChangeAvailability));
        }
    }
}
