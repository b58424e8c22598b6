/*
 * Creates a new order from the saved ordering state's location id and delivery info and returns
 * it. The coupon command's recovery branch builds the same request, so a change to how orders are
 * created from ordering state belongs in both places.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Commands;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class CreateNewOrderCommand : ICreateNewOrderCommand
    {
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public CreateNewOrderCommand(
            IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(CancellationToken cancellationToken = default)
        {
            // The state read takes no token, so after this check only the create call observes
            // cancellation.
            cancellationToken.ThrowIfCancellationRequested();

            OrderingState.OrderingState orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
            // NotNull guards LocationId before .Value is read, so an ordering state without a
            // location throws here.
            var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

            return await _orderService.Create().CreateOrderAsync(createOrderRequest, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
