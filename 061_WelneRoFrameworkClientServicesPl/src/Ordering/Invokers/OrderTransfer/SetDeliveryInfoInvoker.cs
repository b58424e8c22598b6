/*
 * Replaces an order's delivery details by sending the order id and the request's DeliveryInfo to
 * the ordering service. The updated cart comes back mapped with CartMapper into a core Order.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;

using Order = WelneRo.Framework.Core.Services.Order.Models.Order;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer
{
    public class SetDeliveryInfoInvoker : ISetDeliveryInfoInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public SetDeliveryInfoInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> SetDeliveryInfoAsync(
            SetDeliveryInfoRequest request,
            CancellationToken cancellationToken = default)
        {
            // DeliveryInfo is forwarded without conversion, so it must already be the type the API
            // call accepts.
            var apiDeliveryInfoResult = await _frameworkClient
                .OrderingService
                .SetDeliveryInfoAsync(request.OrderId, request.DeliveryInfo, cancellationToken)
                .ConfigureAwait(false);

            var result = CartMapper.ToFramework(apiDeliveryInfoResult);

            return result;
        }
    }
}
