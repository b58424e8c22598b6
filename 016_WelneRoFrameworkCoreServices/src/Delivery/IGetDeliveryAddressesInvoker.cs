using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for GetDeliveryAddresses API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IGetDeliveryAddressesInvoker
    {
        /// <summary>
        /// Calls GetDeliveryAddresses API method and returns response from API.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IReadOnlyCollection{DeliveryAddressInfo}.</returns>
        Task<IReadOnlyCollection<DeliveryAddressInfo>> GetDeliveryAddressesAsync(
            CancellationToken cancellationToken = default);
    }
}
