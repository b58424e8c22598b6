/*
 * Adds a copy of a product to the current order. It first fetches the current order or creates
 * one, then points the request at that order's Id and adds the product. If the add reports the
 * order as missing, a new order is created with the fetched order's location and delivery details,
 * and the failure is rethrown.
 */
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class DuplicateProductCommand : IDuplicateProductCommand
    {
        private readonly IFetchCurrentOrCreateNewOrderCommand _fetchOrderCommand;
        private readonly IOrderService _orderService;

        public DuplicateProductCommand(IFetchCurrentOrCreateNewOrderCommand fetchOrderCommand,
            IOrderService orderService)
        {
            _fetchOrderCommand = fetchOrderCommand.NotNull();
            _orderService = orderService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(AddProductRequest request)
        {
            var currentOrder = await _fetchOrderCommand.InvokeAsync(new FetchOrCreateCurrentOrderRequest())
                                                      .ConfigureAwait(false);

            // The caller's request object is changed in place, so any OrderId it carried is
            // replaced by the current order's Id.
            request.OrderId = currentOrder.Id;

            try
            {
                return await _orderService.Products()
                                          .AddProductAsync(request)
                                          .ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                await _orderService
                    .Create()
                    .CreateOrderAsync(new CreateOrderRequest(currentOrder.RestaurantInfo.LocationId, currentOrder.DeliveryInfo))
                    .ConfigureAwait(false);
                throw;
            }
        }
    }
}
