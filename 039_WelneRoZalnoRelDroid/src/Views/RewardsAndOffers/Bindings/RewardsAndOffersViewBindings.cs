/*
 * Extension methods that create one-way custom FlexiMvvm bindings from a boolean view-model value
 * to a RewardsAndOffersView. Each binding passes the value on to one of the view's expand or
 * collapse methods. RewardsAndOffersView.Bind uses them through For(v =>
 * v.ExpandedOffersBinding()) and For(v => v.ExpandedRewardsBinding()).
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Views.RewardsAndOffers.Bindings
{
    public static class RewardsAndOffersViewBindings
    {
        /// <summary>
        /// Builds a target binding that calls ChangeOffersExpanded with each bound value. The last
        /// lambda supplies the target's name as a string. A null reference is rejected straight
        /// away rather than failing later, when a value arrives.
        /// </summary>
        public static TargetItemBinding<RewardsAndOffersView, bool> ExpandedOffersBinding(
            this IItemReference<RewardsAndOffersView> viewReference)
        {
            if (viewReference == null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }

            return new TargetItemOneWayCustomBinding<RewardsAndOffersView, bool>(
                viewReference,
                (view, expanded) =>
                {
                    view.ChangeOffersExpanded(expanded);

                },
            () => nameof(RewardsAndOffersView.ChangeOffersExpanded));

        }

        /// <summary>
        /// Same shape as the offers binding, but each value is routed to ChangeRewardsExpanded
        /// instead.
        /// </summary>
        public static TargetItemBinding<RewardsAndOffersView, bool> ExpandedRewardsBinding(
            this IItemReference<RewardsAndOffersView> viewReference)
        {
            if (viewReference == null)
            {
                throw new ArgumentNullException(nameof(viewReference));
            }

            return new TargetItemOneWayCustomBinding<RewardsAndOffersView, bool>(
                viewReference,
                (view, expanded) =>
                {
                    view.ChangeRewardsExpanded(expanded);

                },
            () => nameof(RewardsAndOffersView.ChangeRewardsExpanded));

        }
    }
}
