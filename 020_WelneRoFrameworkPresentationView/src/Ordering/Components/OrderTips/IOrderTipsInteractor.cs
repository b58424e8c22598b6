/*
 * Tips interactor for an order. Initialize takes the view model, lifecycle disposables and a
 * cancellation token. The other methods load the tips config, read and save the current tip, set a
 * tip on an order when needed, open custom tip setup with an optional current tip, and handle a
 * returned result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    public interface IOrderTipsInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken);
        Task<TipsConfig> GetTipsConfigAsync();
        Task SetTipForOrderIfNeededAsync(Order order, Tip tip);
        Task NavigateToCustomTipSetupAsync(Order order, Tip currentTip = null);
        Task<Tip> GetCurrentTipAsync();
        Task SaveCurrentTipAsync(Tip tip);
        void SetOperationFactory(IOperationFactory operationFactory);

        void HandleResult(ResultCode resultCode, Result result);
    }
}
