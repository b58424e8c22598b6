/*
 * Adds, updates and deletes products in a cart through the framework client's ordering service.
 * All three methods take their ids from the request, await the remote call and map the returned
 * cart into a core Order with CartMapper. The caller thus receives the full updated order after
 * each change. The methods differ only in the ids and body they send.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderModification;

using Order = WelneRo.Framework.Core.Services.Order.Models.Order;
using OrderProduct = WelneRo.Framework.Core.Services.Order.Models.OrderProduct;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderModification
{
    public class OrderProductsModificationFrameworkInvoker : IOrderProductsModificationPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderProductsModificationFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> CallUpdateProductAsync(
            UpdateProductRequest request,
            CancellationToken cancellationToken = default)
        {
            // Update needs an API-shaped body, so the core request is converted with
            // ToAddUpdateProductRequest, while OrderId and OrderProductId travel as separate
            // arguments to pick the cart line.
            var addUpdateProductRequest = request.ToAddUpdateProductRequest();

            var apiOrderResult = await _frameworkClient
                .OrderingService
                .UpdateProductInCartAsync(request.OrderId, request.OrderProductId, addUpdateProductRequest, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }

        public async Task<Order> CallAddProductAsync(
            AddProductRequest request,
            CancellationToken cancellationToken = default)
        {
            // Add sends the core request object itself as the body, next to its OrderId.
            var apiOrderResult = await _frameworkClient
                .OrderingService
                .AddProductToCartAsync(request.OrderId, request, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }

        public async Task<Order> CallDeleteProductAsync(
            DeleteProductRequest request,
            CancellationToken cancellationToken = default)
        {
            // Delete sends no body: the order id and ProductId alone identify what to remove.
            var apiOrderResult = await _frameworkClient
                .OrderingService
                .DeleteProductFromCartAsync(request.OrderId, request.ProductId, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiOrderResult);

            return result;
        }
    }
}
