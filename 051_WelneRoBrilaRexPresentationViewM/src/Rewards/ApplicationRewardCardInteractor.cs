/*
 * Adapts the shared reward card flow for this app: only basket rewards qualify for in-app
 * redemption, the redeem-in-basket step is a navigation call, and the prompts about discarding an
 * applied reward or coupon are confirmation flyouts built from localized strings. The base class
 * receives the injected services, and this class keeps its own references to the user interaction
 * and navigation services for the overrides below.
 */
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using FlexiMvvm.Operations;
using System.Threading.Tasks;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    public class ApplicationRewardCardInteractor : RewardCardInteractor
    {
        private readonly IUserInteractionService _userInteractionService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The user interaction service goes both to the base constructor and to a field here,
        /// while the navigation service is stored only in this class.
        /// </summary>
        public ApplicationRewardCardInteractor(ISetRewardCommand setRewardCommand, IOperationFactory operationFactory, IRewardsNavigationService rewardsNavigationService, IUserInteractionService userInteractionService, INavigationService navigationService, IOrderRepository orderRepository) : base(setRewardCommand, operationFactory, rewardsNavigationService, userInteractionService, orderRepository)
        {
            _userInteractionService = userInteractionService;
            _navigationService = navigationService;
        }

        public override bool CanRedeemInApp(RedeemInAppParameters parameters)
        {
            // Any reward type other than Basket yields false, so only basket rewards are treated
            // as redeemable in the app.
            return parameters.RewardType == RewardType.Basket;
        }

        protected override Task ShowRedeemInBasketInformationAsync()
        {
            // Navigation is started with the ViewModel held by the base class, and a completed
            // task is returned, so this override awaits nothing.
            _navigationService.NavigateToRedeemInBasket(ViewModel);
            return Task.CompletedTask;
        }

        protected override Task<bool> ShowRewardAppliedConfirmationAsync()
        {
            // The flyout's Task<bool> goes straight back to the caller; this prompt and the coupon
            // prompt below differ only in their message string.
            return _userInteractionService.ShowConfirmationFlyoutAsync(
                message: Strings.RedeemInApp_DiscardReward_Confirmation,
                accept: Strings.ConfirmationDialog_Continue,
                cancel: Strings.ConfirmationDialog_Cancel,
                title: Strings.RewardConfirmationDialog_Dialog_Title);
        }

        protected override Task<bool> ShowCouponAppliedConfirmationAsync()
        {
            return _userInteractionService.ShowConfirmationFlyoutAsync(
                message: Strings.RedeemInApp_DiscardCoupon_Confirmation,
                accept: Strings.ConfirmationDialog_Continue,
                cancel: Strings.ConfirmationDialog_Cancel,
                title: Strings.RewardConfirmationDialog_Dialog_Title);
        }
    }
}
