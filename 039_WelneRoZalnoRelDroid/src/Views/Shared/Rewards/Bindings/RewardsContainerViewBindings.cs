/*
 * Defines one-way binding targets for RewardsContainerView. Each extension wraps a view reference
 * in a custom binding that forwards every new view-model value to one of the view's internal
 * Change methods. RewardsContainerView.Bind uses them for its expanded state and its collection
 * style.
 */
using System;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards.Bindings
{
    public static class RewardsContainerViewBindings
    {
        /// <summary>
        /// Forwards the bool to ChangeExpanded, which resizes the list and switches the expand
        /// button between its two states.
        /// </summary>
        public static TargetItemBinding<RewardsContainerView, bool> ExpandedBinding(
            this IItemReference<RewardsContainerView> rewardsContainerViewReference)
        {
            if (rewardsContainerViewReference == null)
            {
                throw new ArgumentNullException(nameof(rewardsContainerViewReference));
            }

            return new TargetItemOneWayCustomBinding<RewardsContainerView, bool>(rewardsContainerViewReference,
                (rewardsContainerView, expanded) => rewardsContainerView.ChangeExpanded(expanded), () => nameof(RewardsContainerView.ChangeExpanded));
        }
        
        /// <summary>
        /// Forwards the style to ChangeRewardCollectionViewStyle, which rebuilds the layout manager
        /// and item decorations on each new value.
        /// </summary>
        public static TargetItemBinding<RewardsContainerView, RewardCollectionViewStyle> RewardCollectionViewStyleBinding(
            this IItemReference<RewardsContainerView> rewardsContainerViewReference)
        {
            if (rewardsContainerViewReference == null)
            {
                throw new ArgumentNullException(nameof(rewardsContainerViewReference));
            }

            return new TargetItemOneWayCustomBinding<RewardsContainerView, RewardCollectionViewStyle>(rewardsContainerViewReference,
                (rewardsContainerView, style) => rewardsContainerView.ChangeRewardCollectionViewStyle(style), () => nameof(RewardsContainerView.ChangeRewardCollectionViewStyle));
        }
    }
}
