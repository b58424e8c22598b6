/*
 * Contract for the available rewards interactor: Initialize takes the view model, Activate takes
 * disposables and a token, and both reward calls return a CheckoutOrder.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Order.Components.AvailableRewards
{
    public interface IOrderRewardsInteractor : IInteractor
    {
        void Initialize(AvailableRewardsViewModel viewModel);

        void Activate(ICollection<IDisposable> lifecycleDisposable, CancellationToken lifecycleCancellationToken);
        
        /// <summary>
        /// Order is fully qualified because inside this namespace the bare name binds first to the
        /// ViewModels.Order namespace.
        /// </summary>
        Task<CheckoutOrder> SetRewardAsync(WelneRo.Framework.Core.Services.Order.Models.Order order, string rewardId);

        Task<CheckoutOrder> RemoveRewardAsync(string orderId, string rewardId);

        void DisplayRewards();
    }
}
