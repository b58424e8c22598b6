/*
 * Carries the rewards screen's navigation options in the parameter bundle; the unlock flag is
 * stored under its property name, reads false when unset, and can be set only through the
 * constructor.
 */
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Rewards
{
    public class RewardsParameters : Parameters
    {
        public RewardsParameters(bool isUnlockRewardRequested = false)
        {
            IsUnlockRewardRequested = isUnlockRewardRequested;
        }

        public bool IsUnlockRewardRequested
        {
            get => Bundle.GetBool(false, nameof(IsUnlockRewardRequested));
            private set => Bundle.SetBool(value, nameof(IsUnlockRewardRequested));
        }
    }
}
