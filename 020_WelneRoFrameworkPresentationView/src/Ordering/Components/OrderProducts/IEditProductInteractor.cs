/*
 * Interactor for editing products in an order. Initialize takes the view model, lifecycle
 * disposables and a cancellation token. Item actions duplicate, edit or delete an item within a
 * given Order, and two further methods add an item to favorites or remove it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;

using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
    public interface IEditProductInteractor : IInteractor
    {
        void Initialize(ILifecycleViewModelWithResultHandler viewModel,
            ICollection<IDisposable> lifecycleDisposable,
            CancellationToken lifecycleCancellationToken);

        Task DuplicateItem(IOrderProductItemViewModel orderProductItem, Order order);
        /// <summary>
        /// EditItem is the only item action that returns void rather than a Task.
        /// </summary>
        void EditItem(IOrderProductItemViewModel orderProductItem, Order order);
        Task DeleteItem(IOrderProductItemViewModel orderProductItem, Order order);
        Task AddToFavoriteItemAsync(IOrderProductItemViewModel orderProduct);
        Task RemoveFromFavoriteItemAsync(IOrderProductItemViewModel orderProduct);

        void SetOperationFactory(IOperationFactory operationFactory);
    }
}
