using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using WelneRo.Framework.Client.Services.Platform.Locations;
using WelneRo.Framework.Core.Services.Delivery;

namespace WelneRo.Framework.Client.Services.Platform.Delivery
{
    /// <summary>
    /// Invoker for search locations by delivery address using Framework API Client.
    /// </summary>
    public class SearchByDeliveryAddressInvoker : ISearchByDeliveryAddressInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchByDeliveryAddressInvoker"/> class.
        /// </summary>
        /// <param name="platformClient">The Framework API client.</param>
        public SearchByDeliveryAddressInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient;
        }

        /// <inheritdoc/>
        public async Task<IReadOnlyCollection<Core.Services.Locations.LocationShort>> SearchByDeliveryAddressAsync(Core.Services.Delivery.LocationDeliveryAddressSearchParams parameters, CancellationToken cancellationToken = default)
        {
            // The framework parameters are passed as they are. The service does the conversion to
            // the platform type.
            var result = await _frameworkClient.DeliveryService.SearchByDeliveryAddressAsync(parameters, cancellationToken).ConfigureAwait(false);

            // A null result is treated as empty, and the list is materialised at once, so mapping
            // errors are raised inside this method.
            return (result ?? Enumerable.Empty<ILocationShort>()).Select(locationShort => locationShort.ToFramework()).ToList();
        }
    }
}
