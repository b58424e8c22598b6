/*
 * Applies tips to a cart by sending the cart id and the SetTips body unchanged to the ordering
 * service. The returned cart is mapped into a core Order with CartMapper.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderTips;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTips
{
    public class SetTipsInvoker : ISetTipsInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public SetTipsInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<Order> SetTipsAsync(string cartId, SetTips value, CancellationToken cancellationToken = default)
        {
            // The cart id and body arrive as separate parameters rather than in a request object,
            // and no reshaping happens before the call.
            var order = await _frameworkClient.OrderingService.SetTipsAsync(cartId, value, cancellationToken).ConfigureAwait(false);
            var convertedOrder = CartMapper.ToFramework(order);

            return convertedOrder;
        }
    }
}
