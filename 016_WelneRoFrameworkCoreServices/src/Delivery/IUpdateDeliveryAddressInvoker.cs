using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for UpdateDeliveryAddress API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IUpdateDeliveryAddressInvoker
    {
        /// <summary>
        /// Calls UpdateDeliveryAddress API method and returns response from API.
        /// </summary>
        /// <param name="addressId">Delivery user address identifier.</param>
        /// <param name="updateAddressRequest">A request to update the delivery address.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> UpdateDeliveryAddressAsync(
            string addressId,
            AddUpdateDeliveryAddressInfo updateAddressRequest,
            CancellationToken cancellationToken = default);
    }
}
