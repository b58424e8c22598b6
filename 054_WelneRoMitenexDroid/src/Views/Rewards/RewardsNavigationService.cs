/*
 * Opens the rewards screen and the loyalty program details on Android. Both methods first resolve
 * the on-screen view for the calling view model, and they do nothing if none is found. For
 * rewards, the rootView flag picks between two paths: replacing the side bar's root content, or
 * pushing a standalone RewardsActivity.
 */
using Android.Content;
using FlexiMvvm.Navigation;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Mitenex.Droid.Views.Rewards.LoyaltyProgramDetails;
using WelneRo.Mitenex.Droid.Views.SideBar;
using WelneRo.Mitenex.Presentation.ViewModels.Rewards;
using WelneRo.Mitenex.Presentation.ViewModels.SideBar;

namespace WelneRo.Mitenex.Droid.Views.Rewards
{
    public class RewardsNavigationService : RewardsNavigationServiceBase
    {
        public override void NavigateToRewards(FlexiMvvm.ViewModels.ILifecycleViewModel fromViewModel,
            RewardsParameters parameters, bool rootView)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
            {
                if (rootView)
                {
                    // When already inside the side bar, its root fragment is swapped in place and
                    // the Rewards menu item is marked. No new activity is started.
                    if (navigationView.GetActivity() is SideBarActivity sideBarActivity)
                    {
                        sideBarActivity.SetRootContent(() => RewardsFragment.NewInstance(parameters), SideBarMenuItem.Rewards);
                    }
                    else
                    {
                        // From anywhere else, the side bar is started with Rewards selected.
                        // Activities above an existing side bar instance are cleared, so it ends
                        // up at the top of the stack.
                        NavigateToActivity<SideBarActivity, SideBarParameters>(navigationView, new SideBarParameters(SideBarMenuItem.Rewards), ActivityNavigationStrategy.Forward
                            .Composite(
                                ActivityNavigationStrategy.Forward.ClearTop(),
                                ActivityNavigationStrategy.Forward.StartActivity()));
                    }
                }
                else
                {
                    NavigateToActivity<RewardsActivity>(navigationView);
                }
            }
        }

        public override void NavigateToLoyaltyProgramDetails(FlexiMvvm.ViewModels.ILifecycleViewModel fromViewModel, bool fromSideBar = false)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out var navigationView))
            {
                NavigateToActivity<LoyaltyProgramDetailsActivity>(navigationView);
            }
        }
    }
}
