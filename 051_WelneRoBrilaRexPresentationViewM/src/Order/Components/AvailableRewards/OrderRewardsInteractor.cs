/*
 * Performs the server calls behind applying and removing a reward on an order, and opens the
 * rewards screen. The view model passes itself to Initialize and its lifecycle token to Activate.
 * Both must be called first, since every operation is created for ViewModel and checks the stored
 * token. Setting a reward asks for confirmation when the order already carries a reward or a
 * coupon. Both set and remove return the updated checkout order only on success while the
 * lifecycle is live, and return null otherwise. Invalid-order-time errors go to the attached
 * interactor, and an order-not-found error shows a notice only when the order has expired.
 */
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation;
using WelneRo.Framework.Presentation.Views;
using WelneRo.Framework.Presentation.Views.Ordering;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.BrilaRex.Application;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.Navigation;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    public class OrderRewardsInteractor : CompositeInteractor, IOrderRewardsInteractor
    {
        private readonly IOperationFactory _hostOperationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly INavigationService _navigationService;
        private readonly ISetRewardCommand _setRewardCommand;
        private readonly IRemoveRewardCommand _removeRewardCommand;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;

        /// <summary>
        /// Stays at its default, never-cancelled value until Activate stores the view model's
        /// lifecycle token.
        /// </summary>
        private CancellationToken _lifecycleCancellationToken;

        public OrderRewardsInteractor(IOperationFactory operationFactory, IUserInteractionService userInteractionService,
            INavigationService navigationService, ISetRewardCommand setRewardCommand,
            IRemoveRewardCommand removeRewardCommand, IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _hostOperationFactory = operationFactory;
            _userInteractionService = userInteractionService;
            _navigationService = navigationService;
            _setRewardCommand = setRewardCommand;
            _removeRewardCommand = removeRewardCommand;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;

            Attach(invalidOrderTimeInteractor);
        }

        protected virtual AvailableRewardsViewModel ViewModel { get; private set; }

        public void Initialize(AvailableRewardsViewModel viewModel)
        {
            Init(viewModel);
            // Operations below are created for this view model, so both set and remove need
            // Initialize to have run first.
            ViewModel = viewModel;
        }

        public void Activate(ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            _lifecycleCancellationToken = lifecycleCancellationToken;
        }

        /// <summary>
        /// order must not be null, because its Id is read straight away. Returns null whenever
        /// nothing is applied.
        /// </summary>
        public async Task<CheckoutOrder> SetRewardAsync(WelneRo.Framework.Core.Services.Order.Models.Order order, string rewardId)
        {
            CheckoutOrder result = null;

            if (string.IsNullOrWhiteSpace(order.Id))
            {
                return result;
            }

            // The reward and coupon checks are independent. An order with both asks twice, and
            // declining either prompt returns null without any server call.
            if (order.HasAppliedReward)
            {
                var confirmation = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.RewardConfirmationDialog_Dialog_Title,
                    Strings.CouponConfirmationDialog_Discard_Reward_Confirmation_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);

                if (!confirmation)
                {
                    return result;
                }
            }

            if (order.HasAppliedCoupon)
            {
                var confirmation = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.RewardConfirmationDialog_Dialog_Title,
                    Strings.RewardConfirmationDialog_Discard_Coupon_Confirmation_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button);

                if (!confirmation)
                {
                    return result;
                }
            }

            // Checked after the prompts, because the view may have been deactivated while a
            // confirmation was open.
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                var setRequest = new SetOrderRewardRequest(order.Id, rewardId);
                await _hostOperationFactory.Create(ViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _setRewardCommand.InvokeAsync(setRequest, c))
                    .OnSuccess(orderInfo =>
                    {
                        // The result is taken only while the lifecycle is live. A success that
                        // arrives after deactivation yields null and shows no message.
                        if (!_lifecycleCancellationToken.IsCancellationRequested)
                        {
                            result = orderInfo;
                            _userInteractionService.ShowInAppMessageNotification(Strings.Order_Review_RewardWasApplied_Notification_Text,
                                5000, 200);
                        }
                    })
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                    .ExecuteAsync(_lifecycleCancellationToken);
            }

            return result;
        }

        /// <summary>
        /// Unlike SetRewardAsync, removal asks for no confirmation and does not check the ids
        /// before sending the request.
        /// </summary>
        public async Task<CheckoutOrder> RemoveRewardAsync(string orderId, string rewardId)
        {
            CheckoutOrder result = null;

            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                var removeRequest = new RemoveOrderRewardRequest(orderId, rewardId);
                await _hostOperationFactory.Create(ViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _removeRewardCommand.InvokeAsync(removeRequest, c))
                    .OnSuccess(orderInfo =>
                    {
                        if (!_lifecycleCancellationToken.IsCancellationRequested)
                        {
                            result = orderInfo;
                            _userInteractionService.ShowInAppMessageNotification(Strings.Order_Review_RewardWasRemoved_Notification_Text,
                                5000, 200);
                        }
                    })
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .OnErrorAsync<InvalidOrderTimeException>(OnInvalidOrderTimeErrorAsync)
                    .ExecuteAsync(_lifecycleCancellationToken);
            }

            return result;
        }

        /// <summary>
        /// Only an expired order is handled here with an in-app error notice. Every other not-found
        /// case is marked unhandled.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(WelneRo.Framework.Resources.Strings.Order_ExpiredNotification, 5000, 200);
            }
            else
            {
                // Marking the error unhandled means it is not treated as dealt with by this
                // handler.
                error.Handled = false;
            }
        }

        /// <summary>
        /// Passes the error and cancellation token unchanged to the invalid-time interactor
        /// attached in the constructor.
        /// </summary>
        private async Task OnInvalidOrderTimeErrorAsync(OperationError<InvalidOrderTimeException> error, CancellationToken cancellationToken)
        {
            await _invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync(error, cancellationToken);
        }
        
        /// <summary>
        /// Does nothing once the lifecycle is cancelled. Otherwise it records the analytics event
        /// and navigates with empty rewards parameters.
        /// </summary>
        public void DisplayRewards()
        {
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                Analytics.Current.MyRewards();
                var rewardsParameters = new WelneRo.Framework.Presentation.Views.Rewards.RewardsParameters();

                _navigationService.NavigateToRewards(ViewModel, rewardsParameters);
            }
        }
    }
}
