/*
 * Contract for a rewards interactor that is bound to an AvailableRewardsViewModel through
 * Initialize and activated with lifecycle disposables and a cancellation token. Both reward
 * changes resolve to a CheckoutOrder.
 */
namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using WelneRo.Framework.Core.Services.Order.Models;

    public interface IOrderRewardsInteractor
    {
        void Initialize(AvailableRewardsViewModel viewModel);
        void Activate(ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken);
        /// <summary>
        /// The full Order type name is written out because a bare Order would bind to the enclosing
        /// Order namespace.
        /// </summary>
        Task<CheckoutOrder> SetRewardAsync(Framework.Core.Services.Order.Models.Order order, string rewardId);
        Task<CheckoutOrder> RemoveRewardAsync(string orderId, string rewardId);
        void DisplayRewards();
    }
}
