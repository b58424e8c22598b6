using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker for create delivery address with Framework API Client.
    /// </summary>
    public class CreateDeliveryAddressInvoker : ICreateDeliveryAddressInvoker
    {
        /// <summary>
        /// This field is set only in the constructor. The constructor does not check for null.
        /// </summary>
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDeliveryAddressInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public CreateDeliveryAddressInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<DeliveryAddressInfo> CreateDeliveryAddressAsync(AddUpdateDeliveryAddressInfo addAddressRequest, CancellationToken cancellationToken = default)
        {
            // The request object is passed directly to the service, with no conversion on this
            // side.
            var response = await _frameworkClient.DeliveryService.CreateDeliveryAddressAsync(addAddressRequest, cancellationToken).ConfigureAwait(false);

            // ToFramework returns null when the response is null, so callers may receive null even
            // though the return type is not nullable.
            return response.ToFramework();
        }
    }
}
