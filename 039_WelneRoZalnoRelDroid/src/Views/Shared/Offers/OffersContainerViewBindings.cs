/*
 * Adds binding extensions that let a view model drive a MyOffersControl's expanded state and its
 * reward collection style. Each extension returns a one-way binding that calls the matching Change
 * method on the control whenever the source value changes.
 */
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using WelneRo.ZalnoRel.Presentation.ViewModels.Shared.Rewards;
using System;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Offers
{
    public static class OffersContainerViewBindings
    {
        /// <summary>
        /// Maps the view model's bool to ChangeExpanded; a null reference throws
        /// ArgumentNullException right away, before any binding object is built.
        /// </summary>
        public static TargetItemBinding<MyOffersControl, bool> ExpandedBinding(this IItemReference<MyOffersControl> offerContainerViewReference)
        {
            if (offerContainerViewReference == null)
            {
                throw new ArgumentNullException(nameof(offerContainerViewReference));
            }

            return new TargetItemOneWayCustomBinding<MyOffersControl, bool>(offerContainerViewReference,
                (myOffersControl, expanded) => myOffersControl.ChangeExpanded(expanded),
                () => nameof(MyOffersControl.ChangeExpanded));
        }

        /// <summary>
        /// Same pattern as ExpandedBinding, but forwards RewardCollectionViewStyle values to
        /// ChangeRewardCollectionViewStyle.
        /// </summary>
        public static TargetItemBinding<MyOffersControl, RewardCollectionViewStyle> RewardCollectionViewStyleBinding(this IItemReference<MyOffersControl> offerContainerViewReference)
        {
            if (offerContainerViewReference == null)
            {
                throw new ArgumentNullException(nameof(offerContainerViewReference));
            }

            return new TargetItemOneWayCustomBinding<MyOffersControl, RewardCollectionViewStyle>(offerContainerViewReference,
                (myOffersControl, style) => myOffersControl.ChangeRewardCollectionViewStyle(style),
                () => nameof(MyOffersControl.ChangeRewardCollectionViewStyle));
        }
    }
}
