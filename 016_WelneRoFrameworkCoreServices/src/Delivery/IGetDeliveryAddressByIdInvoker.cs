using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for GetDeliveryAddressById API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface IGetDeliveryAddressByIdInvoker
    {
        /// <summary>
        /// Calls GetDeliveryAddressById API method and returns response from API.
        /// </summary>
        /// <param name="addressId">Delivery user address identifier.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> GetDeliveryAddressByIdAsync(
            string addressId,
            CancellationToken cancellationToken = default);
    }
}
