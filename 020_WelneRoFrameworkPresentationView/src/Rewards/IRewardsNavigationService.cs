/*
 * Declares navigation between rewards screens, each call taking the view model it starts from.
 * Overloads typed to a specific view model sit beside general ILifecycleViewModel ones, and C#
 * overload resolution picks the specific one when the caller's static type matches.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Presentation.Views.Menu;
using WelneRo.Framework.Presentation.Views.Rewards.PromoCode;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemReward;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    public interface IRewardsNavigationService
    {
        void NavigateBack(
            ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Returns to the previous screen with a result code and a result of type TResult, which
        /// must derive from Result.
        /// </summary>
        void NavigateBack<TResult>(
            ILifecycleViewModelWithResult<TResult> fromViewModel,
            ResultCode resultCode,
            TResult result)
            where TResult : Result;

        void NavigateToRewards(
            ILifecycleViewModel fromViewModel,
            RewardsParameters parameters,
            bool rootView);

        void NavigateToRewardDetails(
            ILifecycleViewModel fromViewModel,
            RewardDetailsParameters parameters);

        /// <summary>
        /// Chosen over the ILifecycleViewModel overload when the argument's static type is
        /// RedeemInStoreViewModel.
        /// </summary>
        void NavigateToRewardDetails(
            RedeemInStoreViewModel fromViewModel,
            RewardDetailsParameters parameters);

        void NavigateToManualEnteringReward(
            RedeemRewardViewModel fromViewModel);

        void NavigateToRedeemInStore(
            ILifecycleViewModel fromViewModel,
            RedeemInStoreParameters parameters);

        /// <summary>
        /// Likewise chosen when the caller's static type is RewardDetailsViewModel.
        /// </summary>
        void NavigateToRedeemInStore(
            RewardDetailsViewModel fromViewModel,
            RedeemInStoreParameters parameters);

        void NavigateToReferFriend(
            ILifecycleViewModel fromViewModel);

        void NavigateToEarnPoints(
            ILifecycleViewModel fromViewModel);

        void NavigateToScanBarcode(
            ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Requires a view model with a result handler, matching the promo code screen's SetResult.
        /// </summary>
        void NavigateToPromoCode(
            ILifecycleViewModelWithResultHandler fromViewModel,
            PromoCodeParameters parameters);

        /// <summary>
        /// Callers may omit the parameters, which then arrive as null.
        /// </summary>
        void NavigateToRewardQrCode(
            ILifecycleViewModel fromViewModel,
            RewardQrCodeParameters parameters = null);

        void NavigateToRedeemReward(
            ILifecycleViewModel fromViewModel);

        /// <summary>
        /// Callers may omit the flag, which then arrives as false.
        /// </summary>
        void NavigateToLoyaltyProgramDetails(
            ILifecycleViewModel fromViewModel,
            bool fromSideBar = false);

        void NavigateToRewardsHistory(
            ILifecycleViewModel fromViewModel);
    }
}
