/*
 * Interactor for the delivery instructions info component. Initialize takes the view model,
 * lifecycle disposables and a cancellation token. NavigateToSetDeliveryInstructionsAsync receives
 * the order and the current text, and HandleResult takes the code and result that come back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.DeliveryInstructions
{
    public interface IDeliveryInstructionInfoInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken);

        Task NavigateToSetDeliveryInstructionsAsync(Order order, string deliveryInstructions);
        void HandleResult(ResultCode resultCode, Result result);
        void SetOperationFactory(IOperationFactory operationFactory);
    }
}
