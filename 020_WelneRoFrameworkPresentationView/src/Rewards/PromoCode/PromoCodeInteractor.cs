/*
 * Checks the promo code typed into the view model, then sends it through one of two commands. With
 * no order id it uses a general coupon command; otherwise it uses an order coupon command bound to
 * that order. Each send runs as an operation from the factory with a loading notice delayed 700
 * ms, and hands success and each error type to its own handler. Outcomes go through
 * ViewModel.SetResult to the interactor's SetResult, which navigates back and shows a success
 * message on Ok. Initialize must run before any send or back, since every path reads ViewModel.
 */
using System;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.Validation;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Exceptions;
using WelneRo.Framework.Core.Services.Loyalty.Commands;
using WelneRo.Framework.Core.Services.Loyalty.Coupon;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.OrderCoupon;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Ordering;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public class PromoCodeInteractor : CompositeInteractor, IPromoCodeInteractor
    {
        private readonly IRewardsNavigationService _rewardsNavigationService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly IApplyCouponCommand _applyCouponCommand;
        private readonly IApplyOrderCouponCommand _applyOrderCouponCommand;
        private readonly IOperationFactory _operationFactory;
        private readonly IInvalidOrderTimeInteractor _invalidOrderTimeInteractor;
        /// <summary>
        /// Built in the constructor around the injected FluentValidation validator.
        /// IsPromoCodeInputFieldValid reads ViewModel.Errors right after calling Validate on it.
        /// </summary>
        private readonly IViewModelValidator<PromoCodeViewModel> _validator;

        public PromoCodeInteractor(
            IRewardsNavigationService rewardsNavigationService,
            IUserInteractionService userInteractionService,
            IApplyCouponCommand couponCommand,
            IApplyOrderCouponCommand applyOrderCouponCommand,
            IOperationFactory operationFactory,
            IInvalidOrderTimeInteractor invalidOrderTimeInteractor,
            FluentValidation.IValidator<PromoCodeViewModel> validator) 
        {
            _rewardsNavigationService = rewardsNavigationService;
            _userInteractionService = userInteractionService;
            _applyCouponCommand = couponCommand;
            _applyOrderCouponCommand = applyOrderCouponCommand;
            _operationFactory = operationFactory;
            _invalidOrderTimeInteractor = invalidOrderTimeInteractor;
            _validator = new ViewModelValidator<PromoCodeViewModel>(validator);

            // Attach here and Init in Initialize come from the composite base; the invalid order
            // time interactor is registered before any view model is set.
            Attach(invalidOrderTimeInteractor);
        }

        protected PromoCodeViewModel ViewModel { get; set; }

        public virtual void Initialize(PromoCodeViewModel viewModel)
        {
            Init(viewModel);
            ViewModel = viewModel;
        }

        public virtual async Task SendPromoCodeAsync(string orderId, string promoCodeText)
        {
            // A failed check has already put the message into the input's ErrorMessage, so nothing
            // is sent.
            if (!IsPromoCodeInputFieldValid())
                return;

            // A null, empty or whitespace order id means the coupon is applied on its own, not to
            // an order, so this path has no OrderNotFoundException handler.
            if (string.IsNullOrWhiteSpace(orderId))
            {
                var coupon = new ApplyCouponRequest(promoCodeText);

                await _operationFactory
                    .Create(ViewModel)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(token => _applyCouponCommand.InvokeAsync(coupon, token))
                    .OnSuccess(OnOperationSuccess)
                    .OnError<InvalidOrderTimeException>(OnInvalidOrderTimeError)
                    .OnError<Exception>(OnCouponError)
                    .ExecuteAsync();
            }
            else
            {
                // The text goes as entered; the validator only rejected null, empty or whitespace
                // text.
                var coupon = new ApplyOrderCouponRequest(orderId, new Core.Services.Order.Models.OrderCoupon(promoCodeText, 0));

                // Same pipeline as the no-order path, plus an OrderNotFoundException handler for a
                // missing or expired order.
                await _operationFactory
                    .Create(ViewModel)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(token => _applyOrderCouponCommand.InvokeAsync(coupon, token))
                    .OnSuccess(OnOperationSuccess)
                    .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                    .OnError<InvalidOrderTimeException>(OnInvalidOrderTimeError)
                    .OnError<Exception>(OnCouponError)
                    .ExecuteAsync();
            }
        }

        /// <summary>
        /// Cancel goes through ViewModel.SetResult, which drops it once the view model's lifecycle
        /// token is cancelled.
        /// </summary>
        public virtual void Back()
        {
            ViewModel.SetResult(ResultCode.Canceled, new PromoCodeResult());
        }

        /// <summary>
        /// Reached from the view model and directly from the order-not-found and invalid-order-time
        /// handlers; it navigates back first, and the success message follows only for Ok.
        /// </summary>
        public virtual void SetResult(ResultCode resultCode, PromoCodeResult promoCodeResult)
        {
            _rewardsNavigationService.NavigateBack(ViewModel, resultCode, promoCodeResult);

            if (resultCode == ResultCode.Ok)
            {
                _userInteractionService.ShowInAppMessageNotification(
                    Strings.PromoCode_Success_Notification,
                    5000,
                    200);
            }
        }

        private void OnOperationSuccess()
        {
            ViewModel.SetResult(ResultCode.Ok, new PromoCodeResult());
        }

        /// <summary>
        /// An expired order closes the screen as Canceled and shows the expiry notice; any other
        /// not-found case sets Handled to false so this handler does not count as handling it.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired)
            {
                SetResult(ResultCode.Canceled, new PromoCodeResult());
                _userInteractionService.ShowInAppErrorNotification(
                    Strings.Order_ExpiredNotification,
                    5000,
                    200);
            }
            else
            {
                error.Handled = false;
            }
        }

        /// <summary>
        /// Closes as Canceled with IsInvalidOrderTime set true, so the receiver of the result can
        /// tell this case from a plain cancel.
        /// </summary>
        private void OnInvalidOrderTimeError(OperationError<InvalidOrderTimeException> error)
        {
            var result = new PromoCodeResult(true);
            SetResult(ResultCode.Canceled, result);
        }

        private void OnCouponError(OperationError<Exception> operationError)
        {
            // After lifecycle cancellation the input is left as it is.
            if (ViewModel.LifecycleCancellationToken.IsCancellationRequested)
            {
                return;
            }

            Exception exception = operationError.Exception;
            var errorMessage = string.Empty;

            // A ValidationException gives a message only when IsCodeValidateError returns true;
            // otherwise the empty message below clears the field.
            if (exception is ValidationException validationException)
            {
                if (validationException.IsCodeValidateError(out string validationMessage))
                {
                    errorMessage = validationMessage;
                }
            }
            else if (exception is PromoCodeException promoCodeException)
            {
                errorMessage = promoCodeException.Message;
            }
            else
            {
                // Any other exception is marked not handled, and the input's message is still
                // cleared to empty.
                operationError.Handled = false;
            }

            // Overwritten in every case that reaches here, so an older error never stays on
            // screen.
            ViewModel.PromoCodeTextInputViewModel.ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Runs the validator, then copies the entry stored under the PromoCodeTextInputViewModel
        /// key into the input. GetValueOrDefault gives null when no entry is stored, which clears
        /// an earlier message. Example: empty text makes Validate return false, and the entry holds
        /// the not-empty message because the validator's rule reports under that name.
        /// </summary>
        private bool IsPromoCodeInputFieldValid()
        {
            var valid = _validator.Validate(ViewModel);
            ViewModel.PromoCodeTextInputViewModel.ErrorMessage =
                ViewModel.Errors.GetValueOrDefault(nameof(ViewModel.PromoCodeTextInputViewModel));

            return valid;
        }
    }
}
