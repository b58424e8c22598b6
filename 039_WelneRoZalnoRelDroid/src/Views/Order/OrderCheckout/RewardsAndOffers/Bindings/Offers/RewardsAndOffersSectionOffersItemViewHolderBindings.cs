/*
 * Extension methods that give a binding set two bool targets on an offer row's view holder:
 * whether the offer is applied and whether it can be selected. Each one rejects a null reference
 * and returns a one-way custom binding. That binding forwards every new value to the holder's
 * matching Change method and names that method as its target.
 */
using Android.Views;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers;

namespace WelneRo.ZalnoRel.Droid.Views.Order.OrderCheckout.RewardsAndOffers.Bindings.Offers
{
    public static class RewardsAndOffersSectionOffersItemViewHolderBindings
    {
        public static TargetItemBinding<RewardsAndOffersSectionOfferItemViewHolder, bool> IsAppliedBinding(
            this IItemReference<RewardsAndOffersSectionOfferItemViewHolder> viewReference)
        {
            if (viewReference == null)
                throw new System.ArgumentNullException(nameof(viewReference));

            // The setter lambda is the only path from the bound value to the view; the name lambda
            // uses nameof, so renaming the method keeps the binding's target name in step.
            return new TargetItemOneWayCustomBinding<RewardsAndOffersSectionOfferItemViewHolder, bool>(
                viewReference,
                (view, applied) => { view.ChangeIsApplied(applied); },
                () => nameof(RewardsAndOffersSectionOfferItemViewHolder.ChangeIsApplied));
        }

        /// <summary>
        /// Mirrors IsAppliedBinding, but the bool goes to ChangeIsSelectable.
        /// </summary>
        public static TargetItemBinding<RewardsAndOffersSectionOfferItemViewHolder, bool> IsSelectableBinding(
            this IItemReference<RewardsAndOffersSectionOfferItemViewHolder> viewReference)
        {
            if (viewReference == null)
                throw new System.ArgumentNullException(nameof(viewReference));

            return new TargetItemOneWayCustomBinding<RewardsAndOffersSectionOfferItemViewHolder, bool>(
                viewReference,
                (view, selectable) => { view.ChangeIsSelectable(selectable); },
                () => nameof(RewardsAndOffersSectionOfferItemViewHolder.ChangeIsSelectable));
        }
    }
}
