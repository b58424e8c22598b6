using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Delivery;

using DeliveryAddressInfo = WelneRo.Framework.Core.Services.Delivery.DeliveryAddressInfo;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker to retrieve delivery addresses using Framework API Client.
    /// </summary>
    public class GetDeliveryAddressesInvoker : IGetDeliveryAddressesInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetDeliveryAddressesInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public GetDeliveryAddressesInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> GetDeliveryAddressesAsync(CancellationToken cancellationToken = default)
        {
            // The request takes only a cancellation token, so it is scoped to the signed-in user.
            var response = await _frameworkClient.DeliveryService.GetDeliveryAddressesAsync(cancellationToken).ConfigureAwait(false);

            // A null response gives an empty list rather than null. The inner ?. has no effect
            // because Select never returns null.
            return response?.Select(res => res.ToFramework())?.ToList() ?? Enumerable.Empty<DeliveryAddressInfo>().ToList();
        }
    }
}
