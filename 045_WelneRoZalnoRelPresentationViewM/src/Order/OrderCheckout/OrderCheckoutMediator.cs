/*
 * Links other screens to the checkout view model, which it holds only through a weak reference so
 * it does not keep that view model alive. Each call resolves the target first, and when
 * SetOrderCheckoutViewModel was never called or the target is gone, the call does nothing, or
 * IsPromoCodeApplied returns false. Reward, offer and promo code changes run an order service call
 * through an operation from the factory, pass the returned order to UpdateData and then run the
 * caller's callback. The replacement dialog method only builds a request and raises the view
 * model's interaction.
 */
using System;
using System.Linq;
using System.Threading;
using FlexiMvvm;
using FlexiMvvm.Operations;
using WelneRo.ZalnoRel.Application.Domain.Exceptions;
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using WelneRo.ZalnoRel.Application.Services.Order;
using WelneRo.Framework;
using WelneRo.Framework.Operations;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout
{
    public class OrderCheckoutMediator : IOrderCheckoutMediator
    {
        private readonly IOperationFactory _operationFactory;
        private readonly IOrderService _orderService;
        /// <summary>
        /// Stays null until SetOrderCheckoutViewModel is called; each later call replaces the
        /// previous target.
        /// </summary>
        private WeakReference<OrderCheckoutViewModel> _orderCheckoutViewModelWeakReference;

        public OrderCheckoutMediator(IOperationFactory operationFactory, IOrderService orderService)
        {
            _operationFactory = operationFactory;
            _orderService = orderService;
        }

        public void SetOrderCheckoutViewModel(OrderCheckoutViewModel viewModel)
        {
            _orderCheckoutViewModelWeakReference = new WeakReference<OrderCheckoutViewModel>(viewModel);
        }

        public void SetGiftCardInfo(GiftCardInfo giftCardInfo)
        {
            // Null-conditional access makes this a no-op when no target is set or it has been
            // collected.
            _orderCheckoutViewModelWeakReference?.GetTarget()?.AddGiftCard(giftCardInfo);
        }

        public void SetCreditCardInfo(CardInfo cardInfo)
        {
            _orderCheckoutViewModelWeakReference?.GetTarget()?.AddCreditCard(cardInfo);
        }

        public void ApplyRewardOrOffer(string id, string orderId, Action onSuccess)
        {
            var viewModel = _orderCheckoutViewModelWeakReference?.GetTarget();
            if (viewModel != null)
            {
                // The operation is owned by the view model, and its loading indicator is switched
                // on at start and off at finish whatever the outcome.
                _operationFactory.Create(viewModel)
                    .WithExpressionAsync(cancellationToken => _orderService.ApplyRewardOrOfferAsync(id, orderId))
                    .OnStart(() => viewModel.ActivityIndicatorViewModel.IsLoading = true)
                    .OnFinish(() => viewModel.ActivityIndicatorViewModel.IsLoading = false)
                    .OnSuccess(order =>
                    {
                        // The caller's callback runs before the view model is updated with the
                        // returned order.
                        onSuccess.Invoke();
                        viewModel.UpdateData(order);
                    })
                    .OnError<ValidationException>(error =>
                    {
                        // Validation failures go to the view model with the error code and the
                        // offer id, and are marked handled so they are not reported further; other
                        // exceptions are not handled here.
                        viewModel.OnRewardOrOfferSelectionError(error?.Exception?.ErrorCode, id);
                        error.Handled = true;
                    })
                    .ExecuteAsync()
                    .FireAndForget();
            }
        }

        public void RemoveRewardOrOffer(Action onSuccess)
        {
            var viewModel = _orderCheckoutViewModelWeakReference?.GetTarget();
            if (viewModel != null)
            {
                _operationFactory.Create(viewModel)
                    .WithExpressionAsync(async cancellationToken => await _orderService.RemoveRewardAsync())
                    .OnStart(() => viewModel.ActivityIndicatorViewModel.IsLoading = true)
                    .OnFinish(() => viewModel.ActivityIndicatorViewModel.IsLoading = false)
                    .OnSuccess(order =>
                    {
                        onSuccess.Invoke();
                        viewModel.UpdateData(order);

                        // Only the first applied reward in the returned order is used, and the
                        // event is raised only when its name is non-blank.
                        var rewardName = order?.Order?.AppliedRewards?.FirstOrDefault()?.Name;
                        if (!string.IsNullOrWhiteSpace(rewardName))
                        {
                            viewModel.EngageBritefenEvent(rewardName);
                        }
                    })
                    .ExecuteAsync()
                    .FireAndForget();
            }
        }

        public bool IsPromoCodeApplied()
        {
            var viewModel = _orderCheckoutViewModelWeakReference?.GetTarget();

            // A promo code counts as applied only when the target is alive and the code is not
            // null, empty or whitespace.
            return viewModel != null && !string.IsNullOrWhiteSpace(viewModel.PromoCode);
        }

        public void RemovePromocode(Action onSuccess)
        {
            var viewModel = _orderCheckoutViewModelWeakReference?.GetTarget();
            if (viewModel != null)
            {
                // Unlike the reward methods, the operation is owned by the mediator, uses a
                // loading notification instead of the view model's indicator, and routes
                // InvalidOrderTimeException to the view model's async handler.
                _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(async _ => await _orderService.RemovePromoCodeAsync())
                    .OnErrorAsync<InvalidOrderTimeException>(viewModel.OnInvalidOrderTimeErrorAsync)
                    .OnSuccess(order =>
                    {
                        viewModel.UpdateData(order);
                        // Here the callback may be null and runs after the update.
                        onSuccess?.Invoke();
                    })
                    .ExecuteAsync(CancellationToken.None);
            }
        }

        public void ShowPromocodeByRewardOrOfferReplacementDialog(
            string id,
            string title,
            string description,
            string firstOptionText,
            string secondOptionText)
        {
            var viewModel = _orderCheckoutViewModelWeakReference?.GetTarget();
            if (viewModel != null)
            {
                // The dialog choices are wired to the view model's replacement command, and the id
                // is passed along so the command knows which reward or offer replaces the promo
                // code.
                var request = new CheckoutReplacementDialogInteraction.RequestCheckoutReplacementDialogInteraction(
                    title,
                    description,
                    viewModel.PromocodeToRewardOrOfferReplacementCommand,
                    firstOptionText,
                    secondOptionText,
                    id);

                viewModel.PromocodeRewardsAndOffersReplacementDialogInteraction.RaiseRequested(request);
            }
        }
    }
}
