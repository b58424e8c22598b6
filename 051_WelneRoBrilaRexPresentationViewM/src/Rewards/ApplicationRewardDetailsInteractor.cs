/*
 * Adapts the shared reward details flow for this app by the same rules as the card interactor:
 * in-app redemption is limited to basket rewards, the redeem-in-basket step opens its own screen
 * through navigation, and discarding an applied reward or coupon is confirmed through a flyout.
 * Most injected services go to the base class, and this class keeps the user interaction and
 * navigation services for its overrides.
 */
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;
using FlexiMvvm.Operations;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Rewards
{
    public class ApplicationRewardDetailsInteractor : RewardDetailsInteractor
    {
        private readonly IUserInteractionService _userInteractionService;
        private readonly INavigationService _navigationService;

        /// <summary>
        /// The user interaction service is shared with the base class, while the navigation service
        /// is used only by the redeem-in-basket override here.
        /// </summary>
        public ApplicationRewardDetailsInteractor(ISetRewardCommand setRewardCommand, IOperationFactory operationFactory, IRewardsNavigationService rewardsNavigationService, IUserInteractionService userInteractionService, INavigationService navigationService, IOrderRepository orderRepository) : base(setRewardCommand, operationFactory, rewardsNavigationService, userInteractionService, orderRepository)
        {
            _userInteractionService = userInteractionService;
            _navigationService = navigationService;
        }

        public override bool CanRedeemInApp(RedeemInAppParameters parameters)
        {
            // Only RewardType.Basket returns true, and every other type returns false.
            return parameters.RewardType == RewardType.Basket;
        }

        protected override Task ShowRedeemInBasketInformationAsync()
        {
            // The call is not awaited, and the method returns an already completed task once
            // navigation has been requested.
            _navigationService.NavigateToRedeemInBasket(ViewModel);
            return Task.CompletedTask;
        }

        protected override Task<bool> ShowRewardAppliedConfirmationAsync()
        {
            return _userInteractionService.ShowConfirmationFlyoutAsync(
                message: Strings.RedeemInApp_DiscardReward_Confirmation,
                accept: Strings.ConfirmationDialog_Continue,
                cancel: Strings.ConfirmationDialog_Cancel,
                title: Strings.RewardConfirmationDialog_Dialog_Title);
        }

        protected override Task<bool> ShowCouponAppliedConfirmationAsync()
        {
            // The caller receives the flyout's boolean unchanged, and only the coupon-specific
            // message separates this prompt from the reward prompt above.
            return _userInteractionService.ShowConfirmationFlyoutAsync(
                message: Strings.RedeemInApp_DiscardCoupon_Confirmation,
                accept: Strings.ConfirmationDialog_Continue,
                cancel: Strings.ConfirmationDialog_Cancel,
                title: Strings.RewardConfirmationDialog_Dialog_Title);
        }
    }
}
