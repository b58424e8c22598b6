/*
 * Maps navigation requests from rewards view models onto Android screens. Each method first asks
 * NavigationViewProvider for the view or activity that hosts the calling view model, and does
 * nothing if none is found. It then starts an activity, opens a dialog fragment for a result, goes
 * back, or swaps the content fragment inside RedeemRewardActivity. Opening the rewards screen and
 * the loyalty program details is left to subclasses.
 */
using Android.App;
using FlexiMvvm.Navigation;
using FlexiMvvm.ViewModels;
using Result = FlexiMvvm.ViewModels.Result;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Navigation;
using WelneRo.Framework.Presentation.Views.Rewards.EarnPoints;
using WelneRo.Framework.Presentation.Views.Rewards.PromoCode;
using WelneRo.Framework.Presentation.Views.Rewards.ReferFriend;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemReward;
using WelneRo.Framework.Presentation.Views.Rewards.ScanBarcode;
using WelneRo.Framework.Presentation.Views.Rewards.RewardsHistory;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public abstract class RewardsNavigationServiceBase : NavigationService, IRewardsNavigationService
    {
        /// <summary>
        /// Subclasses decide how the rewards screen is opened; rootView is passed through for them
        /// to interpret.
        /// </summary>
        public abstract void NavigateToRewards(ILifecycleViewModel fromViewModel, RewardsParameters parameters, bool rootView);

        public abstract void NavigateToLoyaltyProgramDetails(ILifecycleViewModel fromViewModel, bool fromSideBar = false);

        /// <summary>
        /// If no view is registered for fromViewModel, the call is silently ignored; the same guard
        /// is used in every method below.
        /// </summary>
        public void NavigateBack(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateBack(fromView);
            }
        }

        /// <summary>
        /// Goes back while handing resultCode and a Result-derived payload to the screen that
        /// opened this one for a result.
        /// </summary>
        public void NavigateBack<TResult>(ILifecycleViewModelWithResult<TResult> fromViewModel, ResultCode resultCode, TResult result) where TResult : Result
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResult<TResult>> fromView))
            {
                NavigateBack(fromView, resultCode, result);
            }
        }

        public void NavigateToRewardDetails(ILifecycleViewModel fromViewModel, RewardDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RewardDetailsActivity, RewardDetailsParameters>(fromView, parameters);
            }
        }

        /// <summary>
        /// Overload resolution uses the caller's static type, so only a caller typed as
        /// RedeemInStoreViewModel gets here; that caller gets a composite strategy that applies
        /// ClearTop before StartActivity rather than the plain forward start.
        /// </summary>
        public void NavigateToRewardDetails(RedeemInStoreViewModel fromViewModel, RewardDetailsParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RewardDetailsActivity, RewardDetailsParameters>(
                    fromView,
                    parameters,
                    ActivityNavigationStrategy.Forward.Composite(
                        ActivityNavigationStrategy.Forward.ClearTop(),
                        ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToRedeemInStore(ILifecycleViewModel fromViewModel, RedeemInStoreParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RedeemInStoreActivity, RedeemInStoreParameters>(fromView, parameters);
            }
        }

        /// <summary>
        /// The mirror route from RewardDetailsViewModel to RedeemInStore uses the same
        /// ClearTop-then-StartActivity composite; a RewardDetailsViewModel typed as
        /// ILifecycleViewModel would take the plain overload instead.
        /// </summary>
        public void NavigateToRedeemInStore(RewardDetailsViewModel fromViewModel, RedeemInStoreParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RedeemInStoreActivity, RedeemInStoreParameters>(fromView, parameters, ActivityNavigationStrategy.Forward.Composite(ActivityNavigationStrategy.Forward.ClearTop(), ActivityNavigationStrategy.Forward.StartActivity()));
            }
        }

        public void NavigateToReferFriend(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<ReferFriendActivity>(fromView);
            }
        }

        public void NavigateToEarnPoints(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<EarnPointsActivity>(fromView);
            }
        }

        public void NavigateToScanBarcode(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<ScanBarcodeActivity>(fromView);
            }
        }

        /// <summary>
        /// The caller must be a view model with a result handler, because the dialog is opened for
        /// a PromoCodeResult that comes back to it.
        /// </summary>
        public void NavigateToPromoCode(ILifecycleViewModelWithResultHandler fromViewModel, PromoCodeParameters parameters)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModelWithResultHandler> fromView))
            {
                PromoCodeDialogFragment fragment = PromoCodeDialogFragment.NewInstance(parameters);

                NavigateToDialogFragmentForResult<PromoCodeDialogFragment, PromoCodeResult>(fromView, fragment);
            }
        }

        public void NavigateToManualEnteringReward(RedeemRewardViewModel fromViewModel)
        {
            // Both conditions must hold: the host must be a RedeemRewardActivity, and
            // ManualEnteringRewardFragment must not already be its content. Repeated calls
            // therefore leave an existing manual-entry fragment in place.
            if (NavigationViewProvider.TryGetActivity(fromViewModel, out RedeemRewardActivity fromActivity)
                && !(fromActivity.GetContent() is ManualEnteringRewardFragment))
            {
                // A factory is passed rather than an instance, so SetRootContent decides whether
                // and when the fragment is created.
                ManualEnteringRewardFragment ManualEnteringRewardFragmentFactory() => ManualEnteringRewardFragment.NewInstance();

                fromActivity.SetRootContent<ManualEnteringRewardFragment>(ManualEnteringRewardFragmentFactory);
            }
        }

        public void NavigateToRewardQrCode(ILifecycleViewModel fromViewModel, RewardQrCodeParameters parameters = null)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                // This assumes the host activity is a RedeemRewardActivity; with any other host
                // the cast throws InvalidCastException.
                var activity = (RedeemRewardActivity)fromView.GetActivity();

                // parameters defaults to null and is forwarded to NewInstance unchanged; unlike
                // the manual-entry route, this uses SetContent and has no check for a fragment
                // already showing.
                RewardQrCodeFragment fragment = RewardQrCodeFragment.NewInstance(parameters);
                activity.SetContent(fragment);
            }
        }

        public void NavigateToRedeemReward(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RedeemRewardActivity>(fromView);
            }
        }

        public void NavigateToRewardsHistory(ILifecycleViewModel fromViewModel)
        {
            if (NavigationViewProvider.TryGetView(fromViewModel, out INavigationView<ILifecycleViewModel> fromView))
            {
                NavigateToActivity<RewardsHistoryActivity>(fromView);
            }
        }
    }
}
