/*
 * Removes a reward from an order through the order rewards service and returns the resulting
 * checkout view. A blank order Id is refused at the start. If the service reports the order as
 * missing, a new order is built from the ordering state and the exception is then rethrown.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderReward;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class RemoveRewardCommand : IRemoveRewardCommand
    {
        private readonly IOrderRewardsService _orderRewardsService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public RemoveRewardCommand(IOrderRewardsService orderRewardsService,
            IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderRewardsService = orderRewardsService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<CheckoutOrder> InvokeAsync(RemoveOrderRewardRequest request, CancellationToken cancellationToken = default)
        {
            // This OrderNotFoundException is raised outside the try block, so a null, empty or
            // whitespace OrderId never leads to a new order.
            if (string.IsNullOrWhiteSpace(request.OrderId))
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderRewardsService.RemoveOrderRewardAsync(request, cancellationToken).ConfigureAwait(false);
            }

            catch(OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                                               .ConfigureAwait(false);
                // Location and delivery details come from the ordering state, and LocationId goes
                // through NotNull() before .Value is read.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest, cancellationToken)
                    .ConfigureAwait(false);
                // Rethrowing leaves the removal reported as failed.
                throw;
            }
        }
    }
}
