/*
 * Provides a one-way binding target that pushes a float progress value from the view model into
 * RewardItemCircleProgressView by calling its ChangeProgress method.
 */
using System;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;

namespace WelneRo.ZalnoRel.Droid.Views.Shared.Rewards.Bindings
{
    public static class RewardItemCircleProgressViewBindings
    {
        public static TargetItemBinding<RewardItemCircleProgressView, float> ProgressBinding(
            this IItemReference<RewardItemCircleProgressView> rewardItemCircleProgressViewReference)
        {
            if (rewardItemCircleProgressViewReference == null)
            {
                throw new ArgumentNullException(nameof(rewardItemCircleProgressViewReference));
            }

            // A null reference is rejected above before any binding is built. The last lambda
            // supplies the method name as the target's identifier.
            return new TargetItemOneWayCustomBinding<RewardItemCircleProgressView, float>(rewardItemCircleProgressViewReference,
                (rewardItemCircleProgressView, progress) => rewardItemCircleProgressView.ChangeProgress(progress), () => nameof(RewardItemCircleProgressView.ChangeProgress));
        }
    }
}
