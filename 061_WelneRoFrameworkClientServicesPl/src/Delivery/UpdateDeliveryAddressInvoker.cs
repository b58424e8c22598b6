using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker to update delivery address using Framework API Client.
    /// </summary>
    public class UpdateDeliveryAddressInvoker : IUpdateDeliveryAddressInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateDeliveryAddressInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public UpdateDeliveryAddressInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<DeliveryAddressInfo> UpdateDeliveryAddressAsync(string addressId, AddUpdateDeliveryAddressInfo updateAddressRequest, CancellationToken cancellationToken = default)
        {
            // The update is identified by addressId. The request body does not carry an Id.
            var response = await _frameworkClient.DeliveryService.UpdateDeliveryAddressAsync(addressId, updateAddressRequest, cancellationToken).ConfigureAwait(false);

            // A null response maps to null through ToFramework.
            return response.ToFramework();
        }
    }
}
