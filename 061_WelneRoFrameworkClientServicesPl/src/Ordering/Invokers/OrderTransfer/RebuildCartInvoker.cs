/*
 * Rebuilds a cart on the server for a given cart id and maps the reply into a core
 * CartRebuildResult. Its inputs are checked with explicit exceptions rather than the NotNull
 * helper the other invokers use.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer
{
    public class RebuildCartInvoker : IRebuildCartInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public RebuildCartInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient ?? throw new ArgumentNullException(nameof(frameworkClient));
        }

        public async Task<CartRebuildResult> InvokeAsync(string cartId, CancellationToken cancellationToken = default)
        {
            // A null or empty id fails before any network call, but an id made only of spaces
            // passes this check.
            if (string.IsNullOrEmpty(cartId))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(cartId));
            }

            var rebuildCartResult = await _frameworkClient.OrderingService.RebuildCartAsync(cartId, cancellationToken).ConfigureAwait(false);

            return CartRebuildResultMapper.ToFramework(rebuildCartResult);
        }
    }
}
