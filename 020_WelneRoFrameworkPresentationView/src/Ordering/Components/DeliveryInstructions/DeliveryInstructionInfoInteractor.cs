/*
 * Turns the delivery-instructions entry on checkout into a navigation step and applies what the
 * user entered to the order. Initialize must run before the other methods, because they read the
 * weakly held host view model and the lifecycle token that it stores.
 * NavigateToSetDeliveryInstructionsAsync opens the instructions screen, and the host later passes
 * that screen's outcome to HandleResult. HandleResult sends an Ok result through an operation that
 * shows a loading notification and invokes the set-delivery-instructions command.
 * OnOrderNotFoundError turns an expired order into a cancelled checkout result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order;
using WelneRo.Framework.Core.Services.Order.OrderModification;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Ordering.DeliveryInstructions;
using WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions
{
    public class DeliveryInstructionInfoInteractor : CompositeInteractor, IDeliveryInstructionInfoInteractor
    {
        private readonly ISetDeliveryInstructionsCommand _setDeliveryInstructionsCommand;
        private readonly IOrderingNavigationService _orderingNavigationService;
        /// <summary>
        /// Not readonly because SetOperationFactory can replace it after construction; HandleResult
        /// uses whichever factory is current when it runs.
        /// </summary>
        private IOperationFactory _operationFactory;
        /// <summary>
        /// Held weakly so this interactor does not keep the host alive; every use goes through
        /// TryGetTarget and does nothing once the target has been collected.
        /// </summary>
        private WeakReference<ILifecycleViewModelWithResultHandler> _lifecycleViewModel;
        private CancellationToken _lifecycleCancellationToken;

        public DeliveryInstructionInfoInteractor(
            IOperationFactory operationFactory,
            IOrderingNavigationService orderingNavigationService,
            ISetDeliveryInstructionsCommand setDeliveryInstructionsCommand)
        {
            _setDeliveryInstructionsCommand = setDeliveryInstructionsCommand.NotNull();
            _orderingNavigationService = orderingNavigationService.NotNull();
            _operationFactory = operationFactory.NotNull();
        }

        public void Initialize(ILifecycleViewModelWithResultHandler viewModel,
                                ICollection<IDisposable> lifecycleDisposable,
                                CancellationToken lifecycleCancellationToken)
        {
            _lifecycleCancellationToken = lifecycleCancellationToken;
            _lifecycleViewModel = new WeakReference<ILifecycleViewModelWithResultHandler>(viewModel);
        }

        public Task NavigateToSetDeliveryInstructionsAsync(Core.Services.Order.Models.Order order, string deliveryInstructions)
        {
            if (order != null)
            {
                // Navigation is skipped silently when the host is gone or the lifecycle is
                // cancelled; a completed task is returned in every case.
                if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel) && !_lifecycleCancellationToken.IsCancellationRequested)
                {
                    // Only the current instruction text goes to the screen; the order serves just
                    // the null check above.
                    var parameters = new DeliveryInstructionsParameters(deliveryInstructions);
                    _orderingNavigationService.NavigateToDeliveryInstructions(lifecycleViewModel, parameters);
                }
            }
            return Task.CompletedTask;
        }

        public void SetOperationFactory(IOperationFactory operationFactory)
        {
            _operationFactory = operationFactory;
        }

        public async void HandleResult(ResultCode resultCode, Result result)
        {
            // Only an Ok code carrying a DeliveryInstructionsResult reaches the command; other
            // codes, other result types, a collected host or a cancelled lifecycle all end without
            // effect.
            if (_lifecycleViewModel.TryGetTarget(out var lifecycleViewModel) && !_lifecycleCancellationToken.IsCancellationRequested)
            {
                if (resultCode == ResultCode.Ok)
                {
                    if (result is DeliveryInstructionsResult deliveryInstructionsResult)
                    {
                        var request = new SetDeliveryInstructionsRequest
                        {
                            DeliveryInstructions = deliveryInstructionsResult.DeliveryInstructions
                        };

                        // The operation is created for the host view model, shows a loading
                        // notification while the command runs, and is cancelled through the
                        // lifecycle token.
                        await _operationFactory.Create(lifecycleViewModel)
                            .WithLoadingNotification()
                            .WithExpressionAsync(token => _setDeliveryInstructionsCommand.InvokeAsync(request, token))
                            .OnError<OrderNotFoundException>(OnOrderNotFoundError)
                            .ExecuteAsync(_lifecycleCancellationToken);
                    }
                }
            }
        }

        /// <summary>
        /// Deals only with an expired order whose host accepts an OrderCheckoutResult, completing
        /// that host with Canceled and the expired-order message; a non-expired order, a collected
        /// host or another host type sets Handled to false instead.
        /// </summary>
        private void OnOrderNotFoundError(OperationError<OrderNotFoundException> error)
        {
            if (error.Exception.IsOrderExpired &&
                _lifecycleViewModel.TryGetTarget(out var viewModel))
            {
                if (viewModel is ILifecycleViewModelWithResult<OrderCheckoutResult> viewModelWithResult)
                {
                    viewModelWithResult.SetResult(
                        ResultCode.Canceled,
                        new OrderCheckoutResult(Resources.Strings.Order_ExpiredNotification));
                    return;
                }
            }
            error.Handled = false;
        }
    }
}
