/*
 * Sets the special instructions on an order through the additional-information modification
 * service and returns the updated order. A blank order Id fails at once. If the service reports
 * the order as missing, a new order is built from the ordering state and the exception is then
 * rethrown. No cancellation token is passed to any of these calls.
 */
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class SetOrderSpecialInstructionsCommand : ISetOrderSpecialInstructionsCommand
    {
        private readonly IOrderAdditionalInformationModificationService _orderAdditionalInformationModificationService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public SetOrderSpecialInstructionsCommand(IOrderAdditionalInformationModificationService orderAdditionalInformationModificationService,
            IOrderService orderService,
            IOrderingStateService orderingStateService)
        {
            _orderAdditionalInformationModificationService = orderAdditionalInformationModificationService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(SetSpecialInstructionsRequest request)
        {
            // A null, empty or whitespace OrderId throws here, outside the try block, so it never
            // causes a new order to be created.
            if (string.IsNullOrWhiteSpace(request.OrderId))
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            try
            {
                return await _orderAdditionalInformationModificationService.SetSpecialInstructionsAsync(request).ConfigureAwait(false);
            }
            catch(OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                               .ConfigureAwait(false);

                // The new order uses the location and delivery details from the ordering state,
                // with LocationId read through NotNull().Value.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest)
                    .ConfigureAwait(false);
                // The original exception is rethrown, so the caller still sees the call fail.
                throw;
            }
        }
    }
}
