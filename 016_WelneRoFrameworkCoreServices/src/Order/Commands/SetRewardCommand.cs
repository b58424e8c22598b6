/*
 * Calls the rewards service and hands back the checkout order it returns. When that call throws
 * OrderNotFoundException, the command reads the current ordering state and builds a
 * CreateOrderRequest from its location id and delivery info. It creates the order through the
 * order service's Create() and then rethrows the same exception, so the caller still sees the
 * failure. The command keeps no state of its own between calls.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderReward;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    /// <summary>
    /// Applies a reward and returns the updated checkout order; if the server lost the order, a new
    /// one is created from the ordering state before the failure is passed on.
    /// </summary>
    public sealed class SetRewardCommand : ISetRewardCommand
    {
        private readonly IOrderRewardsService _orderRewardsService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public SetRewardCommand(IOrderRewardsService orderRewardsService,
            IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderRewardsService = orderRewardsService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<CheckoutOrder> InvokeAsync(SetOrderRewardRequest request, CancellationToken cancellationToken = default)
        {
            // A token that is already cancelled throws OperationCanceledException here, before the
            // rewards service is reached.
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderRewardsService.SetOrderRewardAsync(request, cancellationToken).ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                                               .ConfigureAwait(false);
                // The location id goes through NotNull before .Value is read, because the create
                // request takes the plain value.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest, cancellationToken)
                    .ConfigureAwait(false);
                // A bare throw rethrows the original OrderNotFoundException with its stack trace.
                // If reading the state or creating the order throws first, that exception
                // propagates instead.
                throw;
            }
        }
    }
}
