/*
 * Android implementation of the rewards navigation hooks; both overrides have empty bodies, so
 * calling either one returns at once without opening a screen.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Rewards;

namespace WelneRo.BrilaRex.Droid.Views.Rewards
{
    public class RewardsNavigationService : RewardsNavigationServiceBase
    {
        public override void NavigateToLoyaltyProgramDetails(ILifecycleViewModel fromViewModel,
            bool fromSideBar = false)
        {
        }

        public override void NavigateToRewards(ILifecycleViewModel fromViewModel,
            RewardsParameters parameters, bool rootView)
        {
        }
    }
}
