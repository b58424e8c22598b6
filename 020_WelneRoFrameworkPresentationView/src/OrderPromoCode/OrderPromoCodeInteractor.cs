/*
 * Applies and removes a promo code on an order. Initialize must run before ApplyPromoCode or
 * RemovePromoCode, because both read the weak view model reference and cancellation token it
 * stores. Applying may first ask the user to confirm discarding an applied reward. It then opens
 * the promo code screen with the lifecycle view model as the result handler. That screen's result
 * comes back through HandleAsync, which passes a canceled invalid-order-time result to the
 * attached invalid-order-time interactor. Removing runs the remove-coupon command as an operation
 * with a loading notification, and an expired order gets its own notification.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Presentation.Views.Rewards;
using WelneRo.Framework.Presentation.Views.Rewards.PromoCode;
using WelneRo.Framework.Resources;
using System;

namespace WelneRo.Framework.Presentation.Views.OrderPromoCode
{
    public class OrderPromoCodeInteractor : CompositeInteractor, IOrderPromoCodeInteractor
    {
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;

        private readonly IRemoveOrderCouponCommand _removeOrderCouponCommand;
        
        /// <summary>
        /// Not readonly, because SetOperationFactory can replace the factory given to the
        /// constructor.
        /// </summary>
        private IOperationFactory _operationFactory;

        private CancellationToken _lifecycleCancellationToken;
        /// <summary>
        /// Held weakly, so this interactor does not keep the view model alive. TryGetTarget returns
        /// false once the view model is collected, and both actions then do nothing.
        /// </summary>
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;

        public OrderPromoCodeInteractor(
            IRewardsNavigationService rewardsNavigationService,
            IOperationFactory operationFactory,
            IRemoveOrderCouponCommand removeOrderCouponCommand,
            IUserInteractionService userInteractionService,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor)
        {
            _rewardsNavigationService = rewardsNavigationService;
            _operationFactory = operationFactory;
            _removeOrderCouponCommand = removeOrderCouponCommand;
            _userInteractionService = userInteractionService;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;
            // Only the invalid-order-time interactor is attached to the composite; HandleAsync
            // forwards results to it.
            Attach(_invalidOrderTimeInteractor);
        }

        /// <summary>
        /// Init from the base class receives the view model. The same view model is also kept
        /// weakly here for navigation and operations.
        /// </summary>
        public void Initialize(ILifecycleViewModelWithResultHandler viewModel, ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken)
        {
            Init(viewModel);

            _lifecycleCancellationToken = lifecycleCancellationToken;
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(viewModel);
        }

        /// <summary>
        /// Returns true only when the promo code screen was opened. The view model uses that value
        /// to keep its command disabled until HandleAsync runs. A null order returns false at once.
        /// </summary>
        public async Task<bool> ApplyPromoCode(Core.Services.Order.Models.Order? order)
        {
            if (order == null) return false;
            
            // If the user declines the reward-discard confirmation, false is returned and no
            // screen is opened.
            if (order.HasAppliedReward)
            {
                var result = await _userInteractionService.ShowConfirmationFlyoutAsync(
                     Strings.ConfirmationDialog_Title,
                     Strings.CouponConfirmationDialog_Discard_Reward_Confirmation_Text,
                     Strings.ConfirmationDialog_Continue_Button,
                     Strings.ConfirmationDialog_Cancel_Button);

                if (!result)
                {
                    return false;
                }
            }
            

            ILifecycleViewModelWithResultHandler resultViewModel;
            // Even after the user confirms, nothing opens and false is returned when the view
            // model is gone or the lifecycle token is cancelled.
            if (_lifecycleViewModel.TryGetTarget(out resultViewModel) && !_lifecycleCancellationToken.IsCancellationRequested)
            {
                // The order id lets the promo code screen act on this order; the title and hint
                // come from resources.
                _rewardsNavigationService.NavigateToPromoCode(resultViewModel, new PromoCodeParameters(
                    title:Strings.PromoCode_DiscountCode_Title,
                    hint: Strings.PromoCode_DiscountCode_Field_Placeholder,
                    orderId: order.Id));
                return true;
            }

            return false;
        }
        
        public async Task RemovePromoCode(string orderId)
        {
            // A null, empty or whitespace id returns at once without creating an operation.
            if (string.IsNullOrWhiteSpace(orderId)) return;
            
            
            ILifecycleViewModelWithResultHandler viewModel;
            if (_lifecycleViewModel.TryGetTarget(out viewModel) && !_lifecycleCancellationToken.IsCancellationRequested)
            {
                // The operation shows a loading notification while the command runs, passes its
                // own token to the command, and sends OrderNotFoundException to
                // OnOrderNotFoundError.
                await _operationFactory
                    .Create(viewModel)
                    .WithLoadingNotification()
                    .WithExpressionAsync(token => _removeOrderCouponCommand.InvokeAsync(new RemoveOrderCouponRequest(orderId), token))
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// An expired order shows an in-app notification and the error stays handled. Any other
        /// not-found case sets Handled to false, so the operation treats it as unhandled.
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

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }
        
        /// <summary>
        /// Only a Canceled result that is a PromoCodeResult with IsInvalidOrderTime set is handled.
        /// For example, Canceled with IsInvalidOrderTime false, or any other result code, returns
        /// false. The context argument is ignored.
        /// </summary>
        public override async Task<bool> HandleAsync(ResultCode resultCode, Result result, object context)
        {
            var handled = false;
            if (result is PromoCodeResult promoCodeResult && promoCodeResult.IsInvalidOrderTime && resultCode == ResultCode.Canceled)
            {
                handled = await _invalidOrderTimeInteractor.HandleInvalidOrderTimeErrorAsync();
            }

            return handled;
        }
    }
}
