using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderReward;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderReward
{
    public class OrderRewardsFrameworkInvoker : IOrderRewardsPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderRewardsFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<IReadOnlyCollection<Core.Services.Order.Models.OrderReward>> GetAvailableRewardsForOrderAsync(
            AvailableOrderRewardsRequest request,
            CancellationToken cancellationToken = default)
        {
            // Only OrderId is read from the request.
            var getAvailableRewardsForOrderAsyncResult = await _frameworkClient
                .OrderingService
                .GetRewardsAsync(request.OrderId, cancellationToken)
                .ConfigureAwait(false);

            var result = getAvailableRewardsForOrderAsyncResult.ToDomain();

            return result;
        }

        public async Task<CheckoutOrder?> RemoveOrderRewardAsync(
            RemoveOrderRewardRequest request,
            CancellationToken cancellationToken = default)
        {
            // The order id and reward id travel as separate arguments, so each call removes
            // exactly one reward.
            var removeRewardAsyncResult = await _frameworkClient
                .OrderingService
                .RemoveRewardAsync(request.OrderId, request.RewardId, cancellationToken)
                .ConfigureAwait(false);

            var resultCheckoutOrder = removeRewardAsyncResult.ToFramework();

            return resultCheckoutOrder;
        }

        public async Task<CheckoutOrder?> SetOrderRewardAsync(SetOrderRewardRequest request,
            CancellationToken cancellationToken = default)
        {
            // Applying mirrors removal, with the same ids and the same mapping but a different
            // service call, so both return the refreshed checkout view.
            var applyRewardAsyncResult = await _frameworkClient
                .OrderingService
                .ApplyRewardAsync(request.OrderId, request.RewardId, cancellationToken)
                .ConfigureAwait(false);

            var resultCheckoutOrder = applyRewardAsyncResult.ToFramework();

            return resultCheckoutOrder;
        }
    }
}
