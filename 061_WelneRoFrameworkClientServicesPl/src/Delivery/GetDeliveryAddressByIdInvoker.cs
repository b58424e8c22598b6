using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker to retrieve specific delivery address using Framework API Client.
    /// </summary>
    public class GetDeliveryAddressByIdInvoker : IGetDeliveryAddressByIdInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetDeliveryAddressByIdInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public GetDeliveryAddressByIdInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<DeliveryAddressInfo> GetDeliveryAddressByIdAsync(string addressId, CancellationToken cancellationToken = default)
        {
            // If the address is not found and the service returns null, the result is null instead
            // of an exception being thrown.
            var response = await _frameworkClient.DeliveryService.GetDeliveryAddressByIdAsync(addressId, cancellationToken).ConfigureAwait(false);

            return response.ToFramework();
        }
    }
}
