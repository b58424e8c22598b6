/*
 * Carries out reward actions for AvailableRewardsViewModel: applying, removing, and opening the
 * rewards screen. Initialize stores the view model that hosts operations and navigation, and
 * Activate stores the lifecycle token. That token is checked before each call and again in the
 * success callbacks, so nothing is returned or shown after the lifecycle ends. Apply and remove
 * run as operations with a loading notification. They return the updated CheckoutOrder on success
 * and null on any other path.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderReward;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.RewardDetails;
using WelneRo.Framework.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    public class OrderRewardsInteractor : IOrderRewardsInteractor
    {
        private readonly IOperationFactory _hostOperationFactory;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IRewardsNavigationService _rewardNavigationService;
        private readonly ISetRewardCommand _setRewardCommand;
        private readonly IRemoveRewardCommand _removeRewardCommand;

        /// <summary>
        /// Holds the default token, which is never cancelled, until Activate runs.
        /// </summary>
        private CancellationToken _lifecycleCancellationToken;

        public OrderRewardsInteractor(IOperationFactory operationFactory,
            IUserInteractionService userInteractionService,
            IRewardsNavigationService rewardNavigationService,
            ISetRewardCommand setRewardCommand,
            IRemoveRewardCommand removeRewardCommand)
        {
            _hostOperationFactory = operationFactory;
            _userInteractionService = userInteractionService;
            _rewardNavigationService = rewardNavigationService;
            _setRewardCommand = setRewardCommand;
            _removeRewardCommand = removeRewardCommand;
        }

        /// <summary>
        /// Set by Initialize. SetRewardAsync, RemoveRewardAsync and DisplayRewards all use it as
        /// the operation host or navigation source, so Initialize must come first.
        /// </summary>
        protected virtual AvailableRewardsViewModel ViewModel { get; private set; }

        public virtual void Initialize(AvailableRewardsViewModel viewModel)
        {
            ViewModel = viewModel;
        }

        public virtual void Activate(ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            // Replaced on each activation, so the checks follow the current lifecycle.
            _lifecycleCancellationToken = lifecycleCancellationToken;
        }

        public virtual async Task<CheckoutOrder> SetRewardAsync(Framework.Core.Services.Order.Models.Order order, string rewardId)
        {
            // Set only inside the success callback. Every other path returns null.
            CheckoutOrder result = null;

            if (string.IsNullOrWhiteSpace(order?.Id))
            {
                return result;
            }

            // Replacing an applied reward, and then an applied coupon, each needs the user's
            // confirmation. An order with both shows two dialogs in turn, and declining either
            // returns null before any command runs.
            if (order.HasAppliedReward &&
                !await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.RewardConfirmationDialog_Dialog_Title,
                    Mitenex.Common.Resources.Strings.CouponConfirmationDialog_Discard_Reward_Confirmation_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button))
            {
                return result;
            }

            if (order.HasAppliedCoupon &&
                !await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.RewardConfirmationDialog_Dialog_Title,
                    Strings.RewardConfirmationDialog_Discard_Coupon_Confirmation_Text,
                    Strings.ConfirmationDialog_Continue_Button,
                    Strings.ConfirmationDialog_Cancel_Button))
            {
                return result;
            }

            // Checked after the dialogs because the lifecycle may end while a dialog is open.
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                var setRequest = new SetOrderRewardRequest(order.Id, rewardId);

                await _hostOperationFactory
                    .Create(ViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _setRewardCommand.InvokeAsync(setRequest, c))
                    .OnSuccess(orderInfo =>
                    {
                        // Checked again because the command may finish after deactivation. The
                        // result then stays null and no message is shown.
                        if (!_lifecycleCancellationToken.IsCancellationRequested)
                        {
                            result = orderInfo;
                            _userInteractionService.ShowInAppMessageNotification(
                                Strings.Order_Review_RewardWasApplied_Notification_Text);
                        }
                    })
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .OnError<DomainException>(OnError)
                    .ExecuteAsync();
            }

            return result;
        }

        /// <summary>
        /// Shows the exception's own message, but only while the lifecycle is active.
        /// </summary>
        private void OnError(OperationError<DomainException> obj)
        {
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                _userInteractionService.ShowInAppErrorNotification(obj.Exception.Message);
            }
        }

        public virtual async Task<CheckoutOrder> RemoveRewardAsync(string orderId, string rewardId)
        {
            CheckoutOrder result = null;

            // Unlike applying, removal asks for no confirmation and registers only the
            // order-not-found handler.
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                var removeRequest = new RemoveOrderRewardRequest(orderId, rewardId);

                await _hostOperationFactory
                    .Create(ViewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(c => _removeRewardCommand.InvokeAsync(removeRequest, c))
                    .OnSuccess(orderInfo =>
                    {
                        if (!_lifecycleCancellationToken.IsCancellationRequested)
                        {
                            result = orderInfo;
                            _userInteractionService.ShowInAppMessageNotification(Strings.Order_Review_RewardWasRemoved_Notification_Text);
                        }
                    })
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .ExecuteAsync();
            }

            return result;
        }


        /// <summary>
        /// An expired order is reported and counts as handled. Any other not-found error is marked
        /// unhandled, so this handler does not count as having dealt with it.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                _userInteractionService.ShowInAppErrorNotification(Strings.Order_ExpiredNotification);
            }
            else
            {
                error.Handled = false;
            }
        }

        public virtual void DisplayRewards()
        {
            if (!_lifecycleCancellationToken.IsCancellationRequested)
            {
                Analytics.Current.TrackMyRewards();
                // Opens the rewards list without preselected reward details and not as a root
                // view.
                _rewardNavigationService.NavigateToRewards(ViewModel,
                    new RewardsParameters(default(RewardDetailsParameters)), rootView: false);
            }
        }
    }
}
