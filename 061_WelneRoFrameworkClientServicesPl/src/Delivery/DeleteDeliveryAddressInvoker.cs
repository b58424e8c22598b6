using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Delivery;

using DeliveryAddressInfo = WelneRo.Framework.Core.Services.Delivery.DeliveryAddressInfo;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker to delete specific delivery address using Framework API Client.
    /// </summary>
    public class DeleteDeliveryAddressInvoker : IDeleteDeliveryAddressInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteDeliveryAddressInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public DeleteDeliveryAddressInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> DeleteDeliveryAddressAsync(string addressId, CancellationToken cancellationToken = default)
        {
            // The service may return the remaining addresses after the deletion.
            var response = await _frameworkClient.DeliveryService.DeleteDeliveryAddressAsync(addressId, cancellationToken).ConfigureAwait(false);

            // A null response turns into an empty list, and any null element becomes a null entry
            // because ToFramework returns null for it.
            return response?.Select(res => res.ToFramework())?.ToList() ?? Enumerable.Empty<DeliveryAddressInfo>().ToList();
        }
    }
}
