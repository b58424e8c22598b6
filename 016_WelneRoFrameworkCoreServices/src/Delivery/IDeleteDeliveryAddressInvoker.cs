using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for DeleteDeliveryAddress API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IDeleteDeliveryAddressInvoker
    {
        /// <summary>
        /// Calls DeleteDeliveryAddress API method and returns response from API.
        /// </summary>
        /// <param name="addressId">Delivery user address identifier.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of IReadOnlyCollection{DeliveryAddressInfo}.</returns>
        Task<IReadOnlyCollection<DeliveryAddressInfo>> DeleteDeliveryAddressAsync(
            string addressId,
            CancellationToken cancellationToken = default);
    }
}
