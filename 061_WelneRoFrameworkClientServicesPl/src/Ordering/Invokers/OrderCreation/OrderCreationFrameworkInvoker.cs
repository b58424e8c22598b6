/*
 * Turns a core CreateOrderRequest into a framework cart-creation call and returns the created cart
 * as a core Order. The request is reshaped into a CreateCartRequest and sent through the client's
 * ordering service. The response is then converted by CartMapper.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;

using WelneRo.Framework.Core.Services.Order.OrderRetrieval;

using Order = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderCreation
{
    public class OrderCreationFrameworkInvoker : IOrderCreationPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderCreationFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> CallCreateOrderAsync(
            CreateOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            // The core LocationId is sent as RestaurantId, and DeliveryInfo is passed as is.
            var cartRequest = new CreateCartRequest
            {
                RestaurantId = request.LocationId,
                DeliveryInfo = request.DeliveryInfo,
            };

            // ConfigureAwait(false) lets the rest of the method run on any thread instead of the
            // caller's synchronization context; only mapping follows the await.
            var apiCreateOrderResult = await _frameworkClient
                .OrderingService
                .CreateCartMethodAsync(cartRequest, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiCreateOrderResult);

            return result;
        }
    }
}
