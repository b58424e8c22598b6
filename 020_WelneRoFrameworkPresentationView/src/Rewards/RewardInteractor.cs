/*
 * Holds the reward redemption logic shared by the screens, bound to one view model. Redeeming in
 * store only navigates. Redeeming in app runs inside an operation that shows loading and is given
 * the view model's lifecycle token, then works through a chain of checks: the reward type must
 * allow in-app use, the basket must hold an order with products, and the user must confirm
 * discarding any reward or coupon already on the order. Only then does SetRewardCommand apply the
 * reward. An order-not-found error caused by an expired order becomes a notification.
 */
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Core.Services.Rewards.Models;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInApp;
using WelneRo.Framework.Presentation.Views.Rewards.RedeemInStore;
using Strings = WelneRo.Framework.Resources.Strings;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Rewards
{
    /// <summary>
    /// Subclasses can override the virtual dialogs and the success hook to change the messages
    /// while keeping the same flow.
    /// </summary>
    public abstract class RewardInteractor<TViewModel> : IRewardInteractor<TViewModel>
        where TViewModel : ILifecycleAwareViewModel
    {
        protected RewardInteractor(
            ISetRewardCommand setRewardCommand,
            IOperationFactory operationFactory,
            IRewardsNavigationService rewardsNavigationService,
            IUserInteractionService userInteractionService,
            IOrderRepository orderRepository)
        {
            SetRewardCommand = setRewardCommand;
            OperationFactory = operationFactory;
            RewardsNavigationService = rewardsNavigationService;
            UserInteractionService = userInteractionService;
            OrderRepository = orderRepository;
        }

        protected ISetRewardCommand SetRewardCommand { get; }
        protected IRewardsNavigationService RewardsNavigationService { get; }
        protected IUserInteractionService UserInteractionService { get; }
        protected IOrderRepository OrderRepository { get; }
        protected IOperationFactory OperationFactory { get; }
        /// <summary>
        /// This is null until Initialize runs. Every navigation and operation reads it, so
        /// Initialize must come first.
        /// </summary>
        protected TViewModel ViewModel { get; private set; }

        public virtual void Initialize(TViewModel viewModel)
        {
            ViewModel = viewModel;
        }


        public virtual void RedeemInStore(RedeemInStoreParameters parameters)
        {
            RewardsNavigationService.NavigateToRedeemInStore(ViewModel, parameters);
        }

        public async Task RedeemInAppAsync(RedeemInAppParameters parameters)
        {
            // The token the operation supplies is passed on through RedeemInAppActionAsync to the
            // reward command. ExecuteAsync receives the view model's lifecycle token.
            await OperationFactory.Create(ViewModel)
                .WithLoadingNotification()
                .WithExpressionAsync(cancellationToken => RedeemInAppActionAsync(parameters, cancellationToken))
                .OnError((OperationError<OrderNotFoundException> error) => OnOrderNotFoundError(error))
                .ExecuteAsync(ViewModel.LifecycleCancellationToken);
        }

        /// <summary>
        /// Only expired orders are handled here, by showing the expired-order notification. For any
        /// other OrderNotFoundException, Handled is reset to false so the operation does not treat
        /// the error as dealt with.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                UserInteractionService.ShowInAppErrorNotification(Strings.Order_ExpiredNotification);
                return;
            }

            error.Handled = false;
        }

        protected virtual async Task RedeemInAppActionAsync(RedeemInAppParameters parameters,
            CancellationToken cancellationToken = default)
        {
            // This check comes before the basket is read, so a reward that is not unlockable only
            // gets the redeem-in-basket alert.
            if (!CanRedeemInApp(parameters))
            {
                await ShowRedeemInBasketInformationAsync();
                return;
            }

            var order = await OrderRepository.GetOrderAsync();

            // A null order, or a Products count of zero, stops the flow with the empty-basket
            // alert. When Products itself is null, the lifted comparison is false and the order
            // continues.
            if (order == null || order.Products?.Count <= 0)
            {
                await ShowBasketIsEmptyInformationAsync();
                return;
            }

            // The confirmations run in order, reward first and then coupon, and declining either
            // one ends the flow with the order unchanged. For example, an order with both a reward
            // and a coupon applied needs two confirmations.
            if (order.HasAppliedReward && !await ShowRewardAppliedConfirmationAsync())
            {
                return;
            }

            if (order.HasAppliedCoupon && !await ShowCouponAppliedConfirmationAsync())
            {
                return;
            }

            var setOrderRewardRequest = new SetOrderRewardRequest(order.Id, parameters.RewardId);
            var checkoutOrder = await SetRewardCommand.InvokeAsync(setOrderRewardRequest, cancellationToken);

            // A null checkout order means nothing was applied, so no success message is shown.
            if (checkoutOrder == null)
            {
                return;
            }

            OnRewardAppliedSuccessfully(checkoutOrder);
        }

        /// <summary>
        /// Only UnlockableReward qualifies. A SpecialOffer, for example, is sent to the
        /// redeem-in-basket alert instead.
        /// </summary>
        public virtual bool CanRedeemInApp(RedeemInAppParameters parameters)
        {
            return parameters.RewardType == RewardType.UnlockableReward;
        }

        protected virtual async Task ShowRedeemInBasketInformationAsync()
        {
            await UserInteractionService.ShowAlertFlyoutAsync(
                Strings.RedeemInBasket_Header,
                Strings.RedeemInBasket_Description,
                Strings.RedeemInBasket_Submit);
        }

        protected virtual async Task ShowBasketIsEmptyInformationAsync()
        {
            await UserInteractionService.ShowAlertFlyoutAsync(
                Strings.RedeemInApp_AddToBasket_Header,
                Strings.RedeemInApp_AddToBasket_Description,
                Strings.RedeemInApp_AddToBasket_GotIt);
        }

        /// <summary>
        /// A true result lets the flow go on and replace the applied reward. False stops it.
        /// </summary>
        protected virtual async Task<bool> ShowRewardAppliedConfirmationAsync()
        {
            return await UserInteractionService.ShowConfirmationFlyoutAsync(
                Strings.RewardConfirmationDialog_Dialog_Title,
                Strings.RedeemInApp_DiscardReward_Confirmation,
                Strings.ConfirmationDialog_Continue,
                Strings.ConfirmationDialog_Cancel);
        }

        protected virtual async Task<bool> ShowCouponAppliedConfirmationAsync()
        {
            return await UserInteractionService.ShowConfirmationFlyoutAsync(
                Strings.RewardConfirmationDialog_Dialog_Title,
                Strings.RedeemInApp_DiscardCoupon_Confirmation,
                Strings.ConfirmationDialog_Continue,
                Strings.ConfirmationDialog_Cancel);
        }

        /// <summary>
        /// This is a hook for subclasses. The base version shows a notification and ignores the
        /// checkout order.
        /// </summary>
        protected virtual void OnRewardAppliedSuccessfully(CheckoutOrder checkoutOrder)
        {
            UserInteractionService.ShowInAppMessageNotification(Strings.RedeemInApp_RewardWasApplied_Notification);
        }
    }
}
