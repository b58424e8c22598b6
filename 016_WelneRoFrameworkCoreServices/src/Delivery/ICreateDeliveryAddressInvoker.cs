using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    /// <summary>
    /// Represents invoker for CreateDeliveryAddress API method. Invoker is a part of SDK and primary need is building API calls.
    /// </summary>
    public interface ICreateDeliveryAddressInvoker
    {
        /// <summary>
        /// Calls CreateDeliveryAddress API method and returns response from API.
        /// </summary>
        /// <param name="addAddressRequest">Create address request.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Task of DeliveryAddressInfo.</returns>
        Task<DeliveryAddressInfo> CreateDeliveryAddressAsync(
            AddUpdateDeliveryAddressInfo addAddressRequest,
            CancellationToken cancellationToken = default);
    }
}
