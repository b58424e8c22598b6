using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for SearchByDeliveryAddress API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface ISearchByDeliveryAddressInvoker
    {
        /// <summary>
        /// Calls SearchByDeliveryAddress API method and returns response from API.
        /// </summary>
        /// <param name="parameters">Location search parameters.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IReadOnlyCollection{LocationShort}.</returns>
        Task<IReadOnlyCollection<LocationShort>> SearchByDeliveryAddressAsync(
            LocationDeliveryAddressSearchParams parameters,
            CancellationToken cancellationToken = default);
    }
}
