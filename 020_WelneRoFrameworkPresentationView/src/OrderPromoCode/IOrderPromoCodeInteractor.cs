/*
 * Promo code interactor. Initialize receives a result-handling view model, a collection of
 * lifecycle disposables and a lifecycle cancellation token. ApplyPromoCode and RemovePromoCode
 * both work asynchronously.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.OrderPromoCode
{
    public interface IOrderPromoCodeInteractor : IInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken);

        /// <summary>
        /// True when the promo code screen was opened; its result comes back later.
        /// </summary>
        Task<bool> ApplyPromoCode(Order order);
        /// <summary>
        /// Takes only the order id, while ApplyPromoCode needs the whole Order.
        /// </summary>
        Task RemovePromoCode(string orderId);

        void SetOperationFactory(IOperationFactory operationFactory);
    }
}
